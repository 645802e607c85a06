/*
 * Validates a table holding a name string, an 8-byte aligned double value, and a Labels vector
 * whose tables are each checked by SampleLabelEntryVerify.
 */
namespace lornerio.messaging;

public static class SetGaugeVerify {
  public static bool Verify(Google.FlatBuffers.Verifier verifier, uint tablePos) {
    return verifier.VerifyTableStart(tablePos)
      && verifier.VerifyString(tablePos, (short)4 /*MetricName*/, false)
      && verifier.VerifyField(tablePos, (short)6 /*MetricValue*/, 8 /*Double*/, 8 /*Double*/, false)
      && verifier.VerifyVectorOfTables(tablePos, (short)8 /*Labels*/, SampleLabelEntryVerify.Verify, false)
      && verifier.VerifyTableEnd(tablePos);
  }
}
