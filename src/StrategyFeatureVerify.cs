/*
 * Validates a Name string plus a Strategies vector; each element goes through
 * StrategyDefinitionVerify, which in turn checks its own parameter tables.
 */
namespace lornerio.messaging;

public static class StrategyFeatureVerify {
  public static bool Verify(Google.FlatBuffers.Verifier verifier, uint tablePos) {
    return verifier.VerifyTableStart(tablePos)
      && verifier.VerifyString(tablePos, (short)4 /*Name*/, false)
      && verifier.VerifyVectorOfTables(tablePos, (short)6 /*Strategies*/, StrategyDefinitionVerify.Verify, false)
      && verifier.VerifyTableEnd(tablePos);
  }
}
