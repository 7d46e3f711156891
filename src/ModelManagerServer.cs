namespace Torretra.MWS.Server.RelationalModel
{
    using System;
    using System.IO;
    using Torretra.Core.Exceptions;
    using Torretra.Core.Information;
    using Torretra.MWS.Common.RelationalModel;
    using Microsoft.ApplicationBlocks.ExceptionManagement;

    /// <summary>
    /// Holds one model per instance, read from and saved back to the file given to Initialize.
    /// </summary>
    public class ModelManagerServer : ModelManager
    {
        //File and path name of the XML
        protected string fn = "";
        //file conunter
        protected static long counter = 0;

        /// <summary>
        /// Constructoeur
        /// </summary>
        public ModelManagerServer()
        {
            #region test
            CurrentLog.LogMsg(this, "Constructing Torretra.MWS.Server.RelationalModel.ModelManagerServer()");
            #endregion
        }

        /// <summary>
        /// Init the object
        /// </summary>
        /// <param name="fileName">the xmlfile with the model data</param>
        public override void Initialize(object fileName)
        {
            // Locks on this instance so that loading and saving the same model never overlap.
            lock (this)
            {
                try
                {
                    #region test
                    CurrentLog.LogMsg(this, "Torretra.MWS.Server.RelationalModel.ModelManagerServer.Initialize()");
                    #endregion

                    //store the filename for later update
                    fn = (string)fileName;
                    // Builds a fresh data set on each call, so a second Initialize drops the model
                    // read before.
                    rm = new RelationModelsDS();

                    //read the xml file into the relational model
                    rm.ReadXml(fn);
                }
                catch (Exception ex)
                {
                    //report the error
                    ExceptionManager.Publish(ex);

                    //Log it.
                    CurrentLog.LogException(this, ex, false);

                    //throw the error
                    throw ex;
                }
            }

        }

        /// <summary>
        /// Copies the current file to a backup named file name, date and time, and counter, then
        /// writes the model over the original file.
        /// </summary>
        protected override void Update()
        {
            lock (this)
            {
                try
                {
                    //the variable file name as file name + extension + Date + conuter
                    string file;
                    //copy the file
                    FileInfo f;

                    //protect the long from overrun
                    if (counter >= Int64.MaxValue)
                        counter = 0;
                    //Build the file name to back up to
                    file = this.fn + "." +
                           DateTime.Now.ToString().Replace(" ", "_").Replace(@"\", "-").Replace(@"/", "-").Replace(@"?", "-").Replace(@"*", "-").Replace(@">", "-").Replace(@"<", "-").Replace(@":", "-").Replace(@"|", "-").Replace(@"""", "-").Replace(@".", "-") +
                           "." + (++counter).ToString();

                    // copy  the file to another file name
                    f = new FileInfo(this.fn);
                    // Overwrites any existing file of that name, and any failure here is only
                    // published, so the save below still runs without a backup.
                    f.CopyTo(file, true);
                }
                catch (Exception ex)
                {
                    ExceptionManager.Publish(ex);
                }
                //save
                rm.WriteXml(this.fn);
            }
        }
        /// <summary>
        /// Returns the list from the system information as it is; an error is published and then
        /// thrown again to the caller.
        /// </summary>
        public override Guid[] GetDefaultModelList()
        {
            Guid[] res = null;
            try
            {
                res = SystemInfo.CurrentInfo.ModelList;
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
                throw;
            }
            return res;
        }
    }
}
