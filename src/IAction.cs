/// <summary>
/// Something to run later: its holder simply calls perform.
/// </summary>
public interface IAction
{
    void perform();
}
