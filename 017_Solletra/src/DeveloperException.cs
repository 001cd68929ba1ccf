/*
 * Defines DeveloperException, derived from ApplicationException, and a family of subclasses that
 * each have a parameterless constructor and a message constructor. Callers can catch one kind by
 * its type, or catch the whole family as DeveloperException. Only the Bramevan subclass does any
 * work when it is constructed. IxroliaNotImplementedException also exposes constants and two
 * static helpers.
 */
using System;

namespace Solletra
{
    /// <summary>
    /// Root of every exception type in this file, so catching it catches all of them.
    /// </summary>
    public class DeveloperException : ApplicationException
    {
        public DeveloperException()
        {
        }

        public DeveloperException(string msg)
            : base(msg)
        {
        }
    }

    public class IxroliaNotImplementedException : DeveloperException
    {
        #region " Public Constant Values "

        /// <summary>
        /// Public constants typed as bool, object and float; being const, their values are compiled
        /// into the calling code.
        /// </summary>
        public const bool True = true;
        public const bool False = false;
        public const object Null = null;
        public const float Float = 0F;

        #endregion

        #region " Public Methods "

        /// <summary>
        /// Has an empty body, so a call compiles and does nothing at run time.
        /// </summary>
        public static void DoNothing()
        {
        }

        /// <summary>
        /// Always throws a new instance built with the parameterless constructor, so it carries no
        /// message of its own.
        /// </summary>
        public static void Throw()
        {
            throw new IxroliaNotImplementedException();
        }

        #endregion

        public IxroliaNotImplementedException()
        {
        }

        public IxroliaNotImplementedException(string msg)
            : base(msg)
        {
        }
    }


    public class BellarexNotImplementedException : DeveloperException
    {
        public BellarexNotImplementedException()
        {
        }

        public BellarexNotImplementedException(string msg)
            : base(msg)
        {
        }
    }

    public class BrisanixNotImplementedException : DeveloperException
    {
        public BrisanixNotImplementedException()
        {
        }

        public BrisanixNotImplementedException(string msg)
            : base(msg)
        {
        }
    }

    public class BramevanNotImplementedException : DeveloperException
    {
        public BramevanNotImplementedException()
            : base()
        {
            // BreakIfMe runs after the base constructor, each time an instance is created, whether
            // or not it is ever thrown.
            SnDev.Developers.Bramevan.BreakIfMe();
        }

        public BramevanNotImplementedException(string msg)
            : base(msg)
        {
            // Same call as in the parameterless constructor, so both construction paths reach it.
            SnDev.Developers.Bramevan.BreakIfMe();
        }
    }

    public class LorvezaNotImplementedException : DeveloperException
    {
        public LorvezaNotImplementedException()
        {
        }

        public LorvezaNotImplementedException(string msg)
            : base(msg)
        {
        }
    }

    public class JasperNotImplementedException : DeveloperException
    {
        public JasperNotImplementedException()
        {
        }

        public JasperNotImplementedException(string msg)
            : base(msg)
        {
        }
    }

    public class NorravioNotImplementedException : DeveloperException
    {
        public NorravioNotImplementedException()
        {
        }

        public NorravioNotImplementedException(string msg)
            : base(msg)
        {
        }
    }

    public class TestCodeNotUpdatedException : DeveloperException
    {
        public TestCodeNotUpdatedException()
        {
        }

        public TestCodeNotUpdatedException(string msg)
            : base(msg)
        {
        }
    }

    public class DeprecatedCodeNotImplementedException : DeveloperException
    {
        public DeprecatedCodeNotImplementedException()
        {
        }

        public DeprecatedCodeNotImplementedException(string msg)
            : base(msg)
        {
        }
    }

}
