using GalleRex.Localization.Controls;

namespace GalleRex.Undo
{
    /// <summary>
    /// Where an edit came from; undo and redo show it with a highlight panel.
    /// </summary>
    public interface IUndoSource
    {
        void Highlight(HighlightPanel panel);
    }
}
