namespace Ralbenex.Common.WinUI
{
    /// <summary>An item that a RalbenexDataGridEXOrientee orders by its rank.</summary>
    public interface IOrdonnable
    {
        int Rang { get; set; }
    }
}
