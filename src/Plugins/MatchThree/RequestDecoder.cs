namespace Plugins.MatchThree
{
    /// <summary>
    /// Base of a JSON record of type T: the record writes itself as JSON text, and its decoder calls
    /// OnDeserialized once every field is filled.
    /// </summary>
    public abstract class RequestDecoder<T> where T : RequestDecoder<T>
    {
        public abstract string Serialize();

        /// <summary>
        /// Hook for a record that derives state from its decoded fields; nothing to do by default.
        /// </summary>
        protected virtual void OnDeserialized() { }
    }
}
