#:project ../src/RelationalModel.csproj
// Runs the jobs of ModelManagerServer on a model file: MODEL.xml [COLUMN VALUE]
using System;
using System.Data;
using Torretra.MWS.Server.RelationalModel;

ModelManagerServer m = new ModelManagerServer();
m.Initialize(args[0]);
foreach (DataTable t in m.Model.Tables)
    Console.WriteLine(t.TableName + ": " + t.Rows.Count + " rows");
foreach (Guid g in m.GetDefaultModelList())
    Console.WriteLine(g);
//set the column in every row of the first table and save
if (args.Length > 2)
{
    foreach (DataRow r in m.Model.Tables[0].Rows)
        r[args[1]] = args[2];
    m.Save();
}
