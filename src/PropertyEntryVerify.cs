/*
 * Confirms that a FlatBuffers table at tablePos has a required Key string and an optional Value
 * string.
 */
namespace lornerio.messaging;

public static class PropertyEntryVerify {
  public static bool Verify(Google.FlatBuffers.Verifier verifier, uint tablePos) {
    return verifier.VerifyTableStart(tablePos)
      && verifier.VerifyString(tablePos, (short)4 /*Key*/, true)
      && verifier.VerifyString(tablePos, (short)6 /*Value*/, false)
      && verifier.VerifyTableEnd(tablePos);
  }
}
