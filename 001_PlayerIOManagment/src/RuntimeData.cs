/*
 * Data kept for one session only; nothing in it yet.
 */
public class RuntimeData {
}
