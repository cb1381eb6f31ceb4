/// <summary>
/// The "loading" box shown while the game waits on the store; it holds the input while shown.
/// </summary>
public class WaitingDlg
{
    private static WaitingDlg instance;
    public bool isShow;

    public static WaitingDlg gI()
    {
        if (instance == null)
            instance = new WaitingDlg();
        return instance;
    }

    public void start()
    {
        isShow = true;
    }

    public void close()
    {
        isShow = false;
    }

    public void paint(mGraphics g)
    {
        if (!isShow)
            return;
        g.setColor(0x000000);
        g.fillRect(MapScr.gsw / 2 - 60, MapScr.gsh / 2 - 15, 120, 30);
        g.setColor(0xffffff);
        g.drawRect(MapScr.gsw / 2 - 60, MapScr.gsh / 2 - 15, 120, 30);
        g.drawString(CText.loading + new string('.', GameCanvas.gameTick / 5 % 4), MapScr.gsw / 2, MapScr.gsh / 2, mGraphics.HCENTER | mGraphics.VCENTER);
    }
}
