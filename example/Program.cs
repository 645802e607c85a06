/*
 * Writes the strings and label tables before the gauge table, because a FlatBufferBuilder needs
 * children finished before a parent stores their offsets, and then verifies the finished bytes.
 */
using Google.FlatBuffers;
using lornerio.messaging;

// Builds a gauge sample with two labels and prints whether SetGaugeVerify accepts it.
var b = new FlatBufferBuilder(128);
Offset<Table> Label(string key, string value) {
  int k = b.CreateString(key).Value, v = b.CreateString(value).Value;
  b.StartTable(2);
  b.AddOffset(0, k, 0);
  b.AddOffset(1, v, 0);
  return new(b.EndTable());
}
var labels = b.CreateVectorOfTables(new[] { Label("host", "a1"), Label("zone", "eu") });
var name = b.CreateString("cpu_load");
b.StartTable(3);
b.AddOffset(0, name.Value, 0);
b.AddDouble(1, 0.75, 0);
b.AddOffset(2, labels.Value, 0);
b.Finish(b.EndTable());
// The null identifier skips the file identifier check, and false reads the buffer as not
// size-prefixed.
bool ok = new Verifier(new ByteBuffer(b.SizedByteArray())).VerifyBuffer(null, false, SetGaugeVerify.Verify);
System.Console.WriteLine(ok ? "gauge accepted" : "gauge rejected");
