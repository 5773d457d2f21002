using HalconDotNet;

public partial class HDevelopExport
{
}
