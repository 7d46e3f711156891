namespace Torretra.MWS.Common.RelationalModel
{
    using System;

    /// <summary>
    /// Base of the classes that hold one relational model.
    /// </summary>
    public abstract class ModelManager
    {
        //the relational model
        protected RelationModelsDS rm;

        /// <summary>
        /// The model read by Initialize.
        /// </summary>
        public RelationModelsDS Model
        {
            get { return rm; }
        }

        /// <summary>
        /// Reads the model from the given file.
        /// </summary>
        public abstract void Initialize(object fileName);

        /// <summary>
        /// Saves the model.
        /// </summary>
        public void Save()
        {
            Update();
        }

        /// <summary>
        /// Writes the model back to where it was read from.
        /// </summary>
        protected abstract void Update();

        /// <summary>
        /// Returns the GUIDs of the models opened by default.
        /// </summary>
        public abstract Guid[] GetDefaultModelList();
    }
}
