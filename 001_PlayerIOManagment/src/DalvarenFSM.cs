/*
 * The game's state machine: an ApplicationStateMachine under the name its callers use.
 */
public class DalvarenFSM : ApplicationStateMachine {
}
