namespace Torretra.MWS.Common.RelationalModel
{
    using System.Data;

    /// <summary>
    /// The relational model; its tables are inferred from the model file.
    /// </summary>
    public class RelationModelsDS : DataSet
    {
    }
}
