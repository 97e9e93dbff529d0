/*
 * Models a scale as a list of ints, a name and its modes. Each mode has its own list, a name and a
 * nullable first value.
 */
namespace DorveMex.MVVMModel;

public class Gamme
{
    /// <summary>
    /// Starts with empty lists and an empty name so that nothing is null. The other constructors
    /// keep the given list references rather than copies.
    /// </summary>
    public Gamme()
    {
        SignList = new List<int>();
        NameGamme = "";
        Modes = new List<GammeMode>();
    }
    public Gamme(List<int> signList, string nameGamme, List<GammeMode> modes)
    {
        SignList = signList;
        NameGamme = nameGamme;
        Modes = modes;
    }

    public List<int> SignList { get; set; }
    public string NameGamme { get; set; }
    public List<GammeMode> Modes { get; set; }
}

public class GammeMode
{
    public GammeMode()
    {
        SignListGamme = new List<int>();
        NameMode = "";
        FirstSign = 0;
    }
    public GammeMode(List<int> signListGamme, string nameMode, int? firstSign)
    {
        SignListGamme = signListGamme;
        NameMode = nameMode;
        FirstSign = firstSign;
    }

    public List<int> SignListGamme { get; set; }
    public string NameMode { get; set; }
    public int? FirstSign { get; set; }
}
