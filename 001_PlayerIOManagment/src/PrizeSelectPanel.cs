/*
 * The prize list screen. Its content comes with its job (J14).
 */
public class PrizeSelectPanel : GuiPanel {
}
