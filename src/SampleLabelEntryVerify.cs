/*
 * Validates one label table, applied to each element of the SetGauge Labels vector; Key must be
 * present, Value may be absent.
 */
namespace lornerio.messaging;

public static class SampleLabelEntryVerify {
  public static bool Verify(Google.FlatBuffers.Verifier verifier, uint tablePos) {
    return verifier.VerifyTableStart(tablePos)
      && verifier.VerifyString(tablePos, (short)4 /*Key*/, true)
      && verifier.VerifyString(tablePos, (short)6 /*Value*/, false)
      && verifier.VerifyTableEnd(tablePos);
  }
}
