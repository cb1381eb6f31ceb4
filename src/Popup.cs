/// <summary>
/// A list of labels, each with its action, over the current screen. Keys 2 and 8 move the
/// selection; 5 or a tap on a row runs it. While it is GameCanvas.currentPopup it owns the input.
/// </summary>
public class Popup
{
    public const int ROW_H = 16;
    public string caption;
    public string[] labels;
    public IAction[] actions;
    public int selected;

    public Popup(string caption, string[] labels, IAction[] actions)
    {
        this.caption = caption;
        this.labels = labels;
        this.actions = actions;
    }

    public void updateKey()
    {
        if (GameCanvas.keyPressed[2])
            selected = (selected + labels.Length - 1) % labels.Length;
        if (GameCanvas.keyPressed[8])
            selected = (selected + 1) % labels.Length;
        if (GameCanvas.isPointerClick[0])
        {
            // Each tap is tested against the row's own rectangle, the one paint highlights. The
            // return stops key 5 from running the action a second time in this frame.
            for (int i = 0; i < labels.Length; i++)
            {
                if (GameCanvas.isPoint(left(), rowY(i), width(), ROW_H, 0))
                {
                    selected = i;
                    run();
                    return;
                }
            }
        }
        if (GameCanvas.keyPressed[5])
            run();
    }

    private void run()
    {
        // The press and the tap are cleared before the action runs, so anything it opens does not
        // see the same input again in this frame. actions needs an entry for each label.
        GameCanvas.clearKeyPressed();
        GameCanvas.isPointerClick[0] = false;
        MySound.playSound(0, 1f);
        actions[selected].perform();
    }

    public void paint(mGraphics g)
    {
        // The box ends 4 pixels below the last row: with no caption and 2 labels, rowY(2) is top +
        // 36, so h is 40.
        int h = rowY(labels.Length) + 4 - top();
        g.setColor(0x203040);
        g.fillRect(left(), top(), width(), h);
        g.setColor(0xffffff);
        g.drawRect(left(), top(), width(), h);
        if (caption != null)
            g.drawString(caption, MapScr.gsw / 2, top() + 4, mGraphics.HCENTER | mGraphics.TOP);
        for (int i = 0; i < labels.Length; i++)
        {
            if (i == selected)
            {
                g.setColor(0xc08020);
                g.fillRect(left() + 2, rowY(i), width() - 4, ROW_H);
            }
            g.setColor(0xffffff);
            g.drawString(labels[i], MapScr.gsw / 2, rowY(i) + 2, mGraphics.HCENTER | mGraphics.TOP);
        }
    }

    private int width()
    {
        int w = caption == null ? 0 : mGraphics.getWidth(caption);
        foreach (string s in labels)
            if (mGraphics.getWidth(s) > w) w = mGraphics.getWidth(s);
        return w + 20;
    }

    private int left()
    {
        return (MapScr.gsw - width()) / 2;
    }

    private int top()
    {
        return (MapScr.gsh - (labels.Length + (caption == null ? 0 : 1)) * ROW_H) / 2 - 6;
    }

    private int rowY(int i)
    {
        return top() + 4 + (caption == null ? 0 : ROW_H + 4) + i * ROW_H;
    }
}
