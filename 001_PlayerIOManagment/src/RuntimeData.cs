/*
 * Data kept for one session only: the settings' debug option that opens every stage.
 */
public class RuntimeData {
	public bool unlockAllMatches;
}
