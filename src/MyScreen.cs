/// <summary>
/// A screen that GameCanvas runs: its keys, its update and its paint, once a frame.
/// </summary>
public abstract class MyScreen
{
    public virtual void update()
    {
    }

    public virtual void updateKey()
    {
    }

    public virtual void paint(mGraphics g)
    {
    }

    public virtual void keyPress(int keyCode)
    {
    }
}
