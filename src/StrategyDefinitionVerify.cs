/*
 * Validates a table with an optional Name string and a Parameters vector, each element checked by
 * StrategyParameterVerify; any failed check returns false.
 */
namespace lornerio.messaging;

public static class StrategyDefinitionVerify {
  public static bool Verify(Google.FlatBuffers.Verifier verifier, uint tablePos) {
    return verifier.VerifyTableStart(tablePos)
      && verifier.VerifyString(tablePos, (short)4 /*Name*/, false)
      && verifier.VerifyVectorOfTables(tablePos, (short)6 /*Parameters*/, StrategyParameterVerify.Verify, false)
      && verifier.VerifyTableEnd(tablePos);
  }
}
