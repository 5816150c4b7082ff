/*
 * Holds one language's locale, language code, LCID, Decimal, HexaDecimal and code page, each a
 * plain string property over its own field, with no validation, conversion or defaults, so unset
 * values read as null.
 */
using System;

namespace QUARANIA.Base {
    public class WLLanguageInfo {
        string _Locale;
        string _LanguageCode;
        string _LCID;
        string _Decimal;
        string _HexaDecimal;
        string _CodePage;

        public string Locale { get { return _Locale; } set { _Locale = value; } }
        public string LanguageCode { get { return _LanguageCode; } set { _LanguageCode = value; } }
        public string LCID { get { return _LCID; } set { _LCID = value; } }
        public string Decimal { get { return _Decimal; } set { _Decimal = value; } }
        public string HexaDecimal { get { return _HexaDecimal; } set { _HexaDecimal = value; } }
        public string CodePage { get { return _CodePage; } set { _CodePage = value; } }
    }
}
