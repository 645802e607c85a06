using Google.FlatBuffers;
using Xunit;

namespace lornerio.messaging;

/// <summary>
/// Builds real buffers and checks them through Verifier.VerifyBuffer, as a caller does.
/// </summary>
public class VerifyTests {
  readonly FlatBufferBuilder b = new(64);

  // A Key/Value table; a null leaves that field out.
  Offset<Table> Entry(string key, string value) {
    int k = b.CreateString(key).Value, v = b.CreateString(value).Value;
    b.StartTable(2);
    b.AddOffset(0, k, 0);
    b.AddOffset(1, v, 0);
    return new(b.EndTable());
  }

  // Name at slot 4, then a vector of tables at slot 6, or at slot 8 after a gauge's MetricValue.
  Offset<Table> Parent(bool gauge, params Offset<Table>[] tables) {
    var name = b.CreateString("n");
    var list = b.CreateVectorOfTables(tables);
    b.StartTable(3);
    b.AddOffset(0, name.Value, 0);
    if (gauge) b.AddDouble(1, 1.5, 0);
    b.AddOffset(gauge ? 2 : 1, list.Value, 0);
    return new(b.EndTable());
  }

  // Verifies the finished buffer with its last cut bytes taken off.
  bool Check(Offset<Table> root, VerifyTableAction verify, int cut = 0) {
    b.Finish(root.Value);
    var bytes = b.SizedByteArray()[..^cut];
    b.Clear();
    return new Verifier(new ByteBuffer(bytes)).VerifyBuffer(null, false, verify);
  }

  public static TheoryData<VerifyTableAction> Entries = new() {
    PropertyEntryVerify.Verify, SampleLabelEntryVerify.Verify, StrategyParameterVerify.Verify,
  };

  [Theory, MemberData(nameof(Entries))]
  public void EntryNeedsKeyNotValue(VerifyTableAction verify) {
    Assert.True(Check(Entry("k", null), verify));
    Assert.False(Check(Entry(null, "v"), verify));
  }

  [Fact]
  public void GaugeChecksEachLabel() {
    Assert.True(Check(Parent(true, Entry("a", "1"), Entry("b", "2")), SetGaugeVerify.Verify));
    Assert.False(Check(Parent(true, Entry("a", "1"), Entry(null, "2")), SetGaugeVerify.Verify));
    Assert.False(Check(Parent(true, Entry("a", "1")), SetGaugeVerify.Verify, 4));
  }

  [Theory, InlineData("k", true), InlineData(null, false)]
  public void DefinitionAndFeatureCheckEachParameter(string key, bool accepted) {
    Assert.Equal(accepted, Check(Parent(false, Entry(key, "v")), StrategyDefinitionVerify.Verify));
    Assert.Equal(accepted, Check(Parent(false, Parent(false, Entry(key, "v"))), StrategyFeatureVerify.Verify));
  }
}
