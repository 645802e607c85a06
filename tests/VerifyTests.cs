using Google.FlatBuffers;
using Xunit;

namespace lornerio.messaging;

/// <summary>
/// Builds real buffers and checks them through Verifier.VerifyBuffer, as a caller does.
/// </summary>
public class VerifyTests {
  // A Key/Value table; a null leaves that field out.
  static int Entry(FlatBufferBuilder b, string key, string value) {
    int k = key == null ? 0 : b.CreateString(key).Value, v = value == null ? 0 : b.CreateString(value).Value;
    b.StartTable(2);
    b.AddOffset(0, k, 0);
    b.AddOffset(1, v, 0);
    return b.EndTable();
  }

  // Name at slot 4 and a vector of tables at slot listSlot; a gauge (listSlot 2) has MetricValue between them.
  static int Parent(FlatBufferBuilder b, int listSlot, params int[] tables) {
    var name = b.CreateString("n");
    b.StartVector(4, tables.Length, 4);
    for (int i = tables.Length - 1; i >= 0; i--) b.AddOffset(tables[i]);
    var list = b.EndVector();
    b.StartTable(3);
    b.AddOffset(0, name.Value, 0);
    if (listSlot == 2) b.AddDouble(1, 1.5, 0);
    b.AddOffset(listSlot, list.Value, 0);
    return b.EndTable();
  }

  static byte[] Bytes(FlatBufferBuilder b, int root) {
    b.Finish(root);
    return b.SizedByteArray();
  }

  static bool Check(byte[] bytes, VerifyTableAction verify) =>
    new Verifier(new ByteBuffer(bytes)).VerifyBuffer(null, false, verify);

  public static TheoryData<VerifyTableAction> Entries = new() {
    PropertyEntryVerify.Verify, SampleLabelEntryVerify.Verify, StrategyParameterVerify.Verify,
  };

  [Theory, MemberData(nameof(Entries))]
  public void EntryNeedsKeyNotValue(VerifyTableAction verify) {
    var b = new FlatBufferBuilder(64);
    Assert.True(Check(Bytes(b, Entry(b, "k", null)), verify));
    b = new FlatBufferBuilder(64);
    Assert.False(Check(Bytes(b, Entry(b, null, "v")), verify));
  }

  [Fact]
  public void GaugeChecksEachLabel() {
    var b = new FlatBufferBuilder(64);
    var good = Bytes(b, Parent(b, 2, Entry(b, "a", "1"), Entry(b, "b", "2")));
    Assert.True(Check(good, SetGaugeVerify.Verify));
    Assert.False(Check(good[..^4], SetGaugeVerify.Verify));
    b = new FlatBufferBuilder(64);
    Assert.False(Check(Bytes(b, Parent(b, 2, Entry(b, "a", "1"), Entry(b, null, "2"))), SetGaugeVerify.Verify));
  }

  [Theory, InlineData("k", true), InlineData(null, false)]
  public void DefinitionAndFeatureCheckEachParameter(string key, bool accepted) {
    var b = new FlatBufferBuilder(64);
    Assert.Equal(accepted, Check(Bytes(b, Parent(b, 1, Entry(b, key, "v"))), StrategyDefinitionVerify.Verify));
    b = new FlatBufferBuilder(64);
    Assert.Equal(accepted, Check(Bytes(b, Parent(b, 1, Parent(b, 1, Entry(b, key, "v")))), StrategyFeatureVerify.Verify));
  }
}
