namespace lornerio.messaging;

/// <summary>
/// A strategy parameter has the shape of a property entry: Key required, Value optional, each checked as a string.
/// </summary>
public static class StrategyParameterVerify {
  public static bool Verify(Google.FlatBuffers.Verifier verifier, uint tablePos) {
    return verifier.VerifyTableStart(tablePos)
      && verifier.VerifyString(tablePos, (short)4 /*Key*/, true)
      && verifier.VerifyString(tablePos, (short)6 /*Value*/, false)
      && verifier.VerifyTableEnd(tablePos);
  }
}
