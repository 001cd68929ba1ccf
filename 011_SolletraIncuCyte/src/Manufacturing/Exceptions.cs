/*
 * Defines the exception hierarchy for manufacturing configuration.
 * ManufacturingConfigurationException derives from SolletraApplicationException, and config file,
 * database config and calibration file errors each derive from it, so callers can catch the whole
 * family or a single kind. Every class offers the same constructor set: a default with a fixed
 * message, a plain message, a format string with arguments, each of the last two with an inner
 * exception, and the protected serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Manufacturing
{
    /// <summary>
    /// The protected SerializationInfo constructor goes with this attribute so the exception can be
    /// deserialized, and each subclass repeats both.
    /// </summary>
    [Serializable]
    public class ManufacturingConfigurationException : SolletraApplicationException
    {
        public ManufacturingConfigurationException() : base("Manufacturing Configuration Error")
        {
        }

        public ManufacturingConfigurationException(string message) : base(message)
        {
        }

        /// <summary>
        /// The format string and arguments are passed to the base class unformatted, so the
        /// formatting happens there.
        /// </summary>
        public ManufacturingConfigurationException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public ManufacturingConfigurationException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public ManufacturingConfigurationException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        protected ManufacturingConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Config file errors. The default constructor supplies "Config File Error" as the message.
    /// </summary>
    [Serializable]
    public class ConfigFileException: ManufacturingConfigurationException
    {
        public ConfigFileException() : base("Config File Error")
        {
        }

        public ConfigFileException(string message) : base(message)
        {
        }

        public ConfigFileException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public ConfigFileException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public ConfigFileException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        protected ConfigFileException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
    /// <summary>
    /// DbConfigManager.ReadFileToEnd throws this for empty or unreadable database config files.
    /// </summary>
    [Serializable]
    public class DbConfigException : ManufacturingConfigurationException
    {
        public DbConfigException() : base("DB Config Error")
        {
        }

        public DbConfigException(string message) : base(message)
        {
        }

        public DbConfigException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public DbConfigException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public DbConfigException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        protected DbConfigException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Calibration file errors, which can be caught separately from database and config file
    /// failures.
    /// </summary>
    [Serializable]
    public class CalibFileException : ManufacturingConfigurationException
    {
        public CalibFileException() : base("Calib File Error")
        {
        }

        public CalibFileException(string message) : base(message)
        {
        }

        public CalibFileException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public CalibFileException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public CalibFileException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        protected CalibFileException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
