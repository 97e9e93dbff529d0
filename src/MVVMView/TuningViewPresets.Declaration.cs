namespace DorveMex.MVVMView;

public partial class TuningViewPresets : Grid
{
}
