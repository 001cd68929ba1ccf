/*
 * Maps each phase model type code to one shared PhaseModelType object. Each of the eleven
 * supported codes has a private static field and property. The property creates its object on the
 * first request and returns that same object afterwards. So no object is built until its code is
 * asked for, and repeated lookups for a code give the same reference. ToPhaseModelType is the only
 * public entry point and throws for any code outside its switch.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public static class PhaseModelTypeCodeExtensions
    {
        /// <summary>
        /// Starts null; the property below creates the object on the first read and keeps it.
        /// </summary>
        private static Ent9Std5 _Ent9Std5;
        private static Ent9Std5 Ent9Std5
        {
            get
            {
                if (_Ent9Std5 == null)
                {
                    _Ent9Std5 = new Ent9Std5();
                }
                return _Ent9Std5;
            }
        }
        /// <summary>
        /// The field and property carry MaxProb9 in their names but hold an Ent9Std5Prob9, which is
        /// returned for code Ent9Std5Prob9.
        /// </summary>
        private static Ent9Std5Prob9 _Ent9Std5MaxProb9;
        private static Ent9Std5Prob9 Ent9Std5MaxProb9
        {
            get
            {
                if (_Ent9Std5MaxProb9 == null)
                {
                    _Ent9Std5MaxProb9 = new Ent9Std5Prob9();
                }
                return _Ent9Std5MaxProb9;
            }
        }
        private static Ent9Std5Bright9 _Ent9Std5Bright9;
        private static Ent9Std5Bright9 Ent9Std5Bright9
        {
            get
            {
                if (_Ent9Std5Bright9 == null)
                {
                    _Ent9Std5Bright9 = new Ent9Std5Bright9();
                }
                return _Ent9Std5Bright9;
            }
        }
        /// <summary>
        /// The field and property are named MaxProb9 but hold an Ent9Prob9, which is returned for
        /// code Ent9Prob9.
        /// </summary>
        private static Ent9Prob9 _Ent9MaxProb9;
        private static Ent9Prob9 Ent9MaxProb9
        {
            get
            {
                if (_Ent9MaxProb9 == null)
                {
                    _Ent9MaxProb9 = new Ent9Prob9();
                }
                return _Ent9MaxProb9;
            }
        }
        private static Ent9Prob9Bright9 _Ent9Prob9Bright9;
        private static Ent9Prob9Bright9 Ent9Prob9Bright9
        {
            get
            {
                if (_Ent9Prob9Bright9 == null)
                {
                    _Ent9Prob9Bright9 = new Ent9Prob9Bright9();
                }
                return _Ent9Prob9Bright9;
            }
        }
        private static Ent9Bright9 _Ent9Bright9;
        private static Ent9Bright9 Ent9Bright9
        {
            get
            {
                if (_Ent9Bright9 == null)
                {
                    _Ent9Bright9 = new Ent9Bright9();
                }
                return _Ent9Bright9;
            }
        }
        private static Ent15Std9 _Ent15Std9;
        private static Ent15Std9 Ent15Std9
        {
            get
            {
                if (_Ent15Std9 == null)
                {
                    _Ent15Std9 = new Ent15Std9();
                }
                return _Ent15Std9;
            }
        }
        /// <summary>
        /// The field and property are named MaxProb15 but hold an Ent15Std9Prob15, which is
        /// returned for code Ent15Std9Prob15.
        /// </summary>
        private static Ent15Std9Prob15 _Ent15Std9MaxProb15;
        private static Ent15Std9Prob15 Ent15Std9MaxProb15
        {
            get
            {
                if (_Ent15Std9MaxProb15 == null)
                {
                    _Ent15Std9MaxProb15 = new Ent15Std9Prob15();
                }
                return _Ent15Std9MaxProb15;
            }
        }
        private static Ent5Std5 _Ent5Std5;
        private static Ent5Std5 Ent5Std5
        {
            get
            {
                if (_Ent5Std5 == null)
                {
                    _Ent5Std5 = new Ent5Std5();
                }
                return _Ent5Std5;
            }
        }
        private static Std5Bright5G _Std5Bright5G;
        private static Std5Bright5G Std5Bright5G
        {
            get
            {
                if (_Std5Bright5G == null)
                {
                    _Std5Bright5G = new Std5Bright5G();
                }
                return _Std5Bright5G;
            }
        }
        /// <summary>
        /// Cached like the others; its TypeCode is DenoisedTexture, so converting code to type and
        /// reading TypeCode back returns the same code.
        /// </summary>
        private static DenoisedTexture _DenoisedTexture;
        private static DenoisedTexture DenoisedTexture
        {
            get
            {
                if (_DenoisedTexture == null)
                {
                    _DenoisedTexture = new DenoisedTexture();
                }
                return _DenoisedTexture;
            }
        }

        /// <summary>
        /// For example, PhaseModelTypeCode.Std5Bright5G.ToPhaseModelType() returns the cached
        /// Std5Bright5G whose Name is Brightness, and a second call returns that same instance.
        /// </summary>
        public static PhaseModelType ToPhaseModelType(this PhaseModelTypeCode code)
        {
            switch (code)
            {
                case PhaseModelTypeCode.Ent9Std5:
                    return Ent9Std5;
                case PhaseModelTypeCode.Ent9Std5Prob9:
                    return Ent9Std5MaxProb9;
                case PhaseModelTypeCode.Ent9Std5Bright9:
                    return Ent9Std5Bright9;
                case PhaseModelTypeCode.Ent9Prob9:
                    return Ent9MaxProb9;
                case PhaseModelTypeCode.Ent9Prob9Bright9:
                    return Ent9Prob9Bright9;
                case PhaseModelTypeCode.Ent9Bright9:
                    return Ent9Bright9;
                case PhaseModelTypeCode.Ent15Std9:
                    return Ent15Std9;
                case PhaseModelTypeCode.Ent15Std9Prob15:
                    return Ent15Std9MaxProb15;
                case PhaseModelTypeCode.Ent5Std5:
                    return Ent5Std5;
                case PhaseModelTypeCode.Std5Bright5G:
                    return Std5Bright5G;
                case PhaseModelTypeCode.DenoisedTexture:
                    return DenoisedTexture;
                // Any code not listed, including a numeric value cast to the enum, throws
                // UnexpectedCaseException carrying the code instead of returning null.
                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }
}
