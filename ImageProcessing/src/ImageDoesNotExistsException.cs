/*
 * Declares a serializable exception type with the standard constructors: none, a message, a
 * message with an inner exception, and serialization data.
 */
using System;

namespace ImageProcessing
{
    [Serializable]
    public class ImageDoesNotExistsException : Exception
    {
        public ImageDoesNotExistsException() { }
        public ImageDoesNotExistsException(string message) : base(message) { }
        public ImageDoesNotExistsException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Rebuilds the exception from serialized data, so a serializer can deserialize instances
        /// marked by the Serializable attribute.
        /// </summary>
        protected ImageDoesNotExistsException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
