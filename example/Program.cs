using Google.FlatBuffers;
using lornerio.messaging;

// Builds one gauge sample with two labels and asks SetGaugeVerify whether it accepts it.
var b = new FlatBufferBuilder(128);
int Label(string key, string value) {
  int k = b.CreateString(key).Value, v = b.CreateString(value).Value;
  b.StartTable(2);
  b.AddOffset(0, k, 0);
  b.AddOffset(1, v, 0);
  return b.EndTable();
}
int host = Label("host", "a1"), region = Label("region", "eu");
var name = b.CreateString("cpu_load");
b.StartVector(4, 2, 4);
b.AddOffset(region);
b.AddOffset(host);
var labels = b.EndVector();
b.StartTable(3);
b.AddOffset(0, name.Value, 0);
b.AddDouble(1, 0.75, 0);
b.AddOffset(2, labels.Value, 0);
b.Finish(b.EndTable());
bool accepted = new Verifier(new ByteBuffer(b.SizedByteArray())).VerifyBuffer(null, false, SetGaugeVerify.Verify);
System.Console.WriteLine(accepted ? "gauge accepted" : "gauge rejected");
