/*
 * Application-wide exception type whose constructors all chain to SolletraApplicationException,
 * substituting a fixed default message when none is given. The format overloads pass the format
 * string and arguments straight to the base. The protected constructor rebuilds the exception
 * during deserialization, which a [Serializable] exception needs.
 */
using System;
using System.Runtime.Serialization;


namespace Solletra.IncuCyte.Win
{

    // \summary
    // Solletra IncuCyte WinForm Application-wide generalized exception.
    [Serializable]
    public class IncuCyteWinException
        : SolletraApplicationException
    {
        //  Public Constructors .......................................................

        public IncuCyteWinException()
            : base(DefaultMessage)
        {
        }


        public IncuCyteWinException(string message)
            : base(message)
        {
        }


        public IncuCyteWinException(
            string messageFormat,
            params object[] args)
            : base(messageFormat, args)
        {
        }


        /// <summary>
        /// The base takes the inner exception first, then the message.
        /// </summary>
        public IncuCyteWinException(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }


        public IncuCyteWinException(Exception innerException,
                                       string message)
            : base(innerException,
                   message)
        {
        }


        public IncuCyteWinException(Exception innerException,
                                       string messageFormat,
                                       params object[] args)
            : base(innerException,
                   messageFormat,
                   args)
        {
        }

        /// <summary>
        /// Invoked by the serializer; keep it so the type can be deserialized.
        /// </summary>
        protected IncuCyteWinException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }


        //  Private Constants .........................................................

        const string DefaultMessage = "Solletra IncuCyte WinForms UI Error";
    }
}
