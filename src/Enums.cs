namespace TELBEVAN
{
    /// <summary>
    /// The machines a sprite set can target.
    /// </summary>
    public enum EPlatform
    {
        Amstrad_CPC,
        ZX_Spectrum,
        C64
    }

    /// <summary>
    /// Screen mode of a set: CPC Mode 0 (16 pens), Mode 1 (4 pens), and Mode 2, which also serves the Spectrum.
    /// </summary>
    public enum EMode
    {
        Mode0,
        Mode1,
        Mode2Spectrum
    }

    /// <summary>
    /// The twelve notes of an octave as AYMusic counts them: key 0 of each octave is an A.
    /// </summary>
    public enum EPianoKey
    {
        A,
        BFlat,
        B,
        C,
        CSharp,
        D,
        EFlat,
        E,
        F,
        FSharp,
        G,
        GSharp
    }

    /// <summary>
    /// How the background trace image shows under a sprite: faded as an onion skin, or drawn solid behind it.
    /// </summary>
    public enum ETransparencyMode
    {
        OnionSkin,
        Composition
    }

    /// <summary>
    /// One entry of a set's Mode menu: whether it is the current mode, and what choosing it does.
    /// </summary>
    public class ModeOption
    {
        private readonly System.Action _onSelection;

        public ModeOption(bool selected, System.Action onSelection)
        {
            Selected = selected;
            _onSelection = onSelection;
        }

        public bool Selected { get; }

        public void OnSelection()
        {
            _onSelection();
        }
    }
}
