#pragma warning disable 1591
namespace QUARANIA.Base
{
    /// <summary>
    /// The WebLite Framework language.
    /// </summary>
    public enum WLLanguages
    {
        /// <summary>
        /// Default language
        /// </summary>
        Default = 0,

        /// <summary>
        /// Afrikaans
        /// </summary>
        Afrikaans,
        /// <summary>
        /// Albanian
        /// </summary>
        Albanian,
        /// <summary>
        /// Amharic
        /// </summary>
        Amharic,
        /// <summary>
        /// Arabic_Algeria
        /// </summary>
        Arabic_Algeria,
        /// <summary>
        /// Arabic_Bahrain
        /// </summary>
        Arabic_Bahrain,
        /// <summary>
        /// Arabic_Egypt
        /// </summary>
        Arabic_Egypt,
        /// <summary>
        /// Arabic_Iraq
        /// </summary>
        Arabic_Iraq,
        /// <summary>
        /// Arabic_Jordan
        /// </summary>
        Arabic_Jordan,
        /// <summary>
        /// Arabic_Kuwait
        /// </summary>
        Arabic_Kuwait,
        /// <summary>
        /// Arabic_Lebanon
        /// </summary>
        Arabic_Lebanon,
        /// <summary>
        /// Arabic_Libya
        /// </summary>
        Arabic_Libya,
        /// <summary>
        /// Arabic_Morocco
        /// </summary>
        Arabic_Morocco,
        /// <summary>
        /// Arabic_Oman
        /// </summary>
        Arabic_Oman,
        /// <summary>
        /// Arabic_Qatar
        /// </summary>
        Arabic_Qatar,
        /// <summary>
        /// Arabic_Saudi_Arabia
        /// </summary>
        Arabic_Saudi_Arabia,
        /// <summary>
        /// Arabic_Syria
        /// </summary>
        Arabic_Syria,
        /// <summary>
        /// Arabic_Tunisia
        /// </summary>
        Arabic_Tunisia,
        /// <summary>
        /// Arabic_United_Arab_Emirates
        /// </summary>
        Arabic_United_Arab_Emirates,
        /// <summary>
        /// Arabic_Yemen
        /// </summary>
        Arabic_Yemen,
        /// <summary>
        /// Armenian
        /// </summary>
        Armenian,
        /// <summary>
        /// Assamese
        /// </summary>
        Assamese,
        /// <summary>
        /// Azeri_Cyrillic
        /// </summary>
        Azeri_Cyrillic,
        /// <summary>
        /// Azeri_Latin
        /// </summary>
        Azeri_Latin,
        /// <summary>
        /// Basque
        /// </summary>
        Basque,
        /// <summary>
        /// Belarusian
        /// </summary>
        Belarusian,
        /// <summary>
        /// Bengali_Bangladesh
        /// </summary>
        Bengali_Bangladesh,
        /// <summary>
        /// Bengali_India
        /// </summary>
        Bengali_India,
        /// <summary>
        /// Bosnian
        /// </summary>
        Bosnian,
        /// <summary>
        /// Bulgarian
        /// </summary>
        Bulgarian,
        /// <summary>
        /// Burmese
        /// </summary>
        Burmese,
        /// <summary>
        /// Catalan
        /// </summary>
        Catalan,
        /// <summary>
        /// Chinese_China
        /// </summary>
        Chinese_China,
        /// <summary>
        /// Chinese_Hong_Kong_SAR
        /// </summary>
        Chinese_Hong_Kong_SAR,
        /// <summary>
        /// Chinese_Macau_SAR
        /// </summary>
        Chinese_Macau_SAR,
        /// <summary>
        /// Chinese_Singapore
        /// </summary>
        Chinese_Singapore,
        /// <summary>
        /// Chinese_Taiwan
        /// </summary>
        Chinese_Taiwan,
        /// <summary>
        /// Croatian
        /// </summary>
        Croatian,
        /// <summary>
        /// Czech
        /// </summary>
        Czech,
        /// <summary>
        /// Danish
        /// </summary>
        Danish,
        /// <summary>
        /// Divehi_Dhivehi_Maldivian
        /// </summary>
        Divehi_Dhivehi_Maldivian,
        /// <summary>
        /// Dutch_Belgium
        /// </summary>
        Dutch_Belgium,
        /// <summary>
        /// Dutch_Netherlands
        /// </summary>
        Dutch_Netherlands,
        /// <summary>
        /// Edo
        /// </summary>
        Edo,
        /// <summary>
        /// English_Australia
        /// </summary>
        English_Australia,
        /// <summary>
        /// English_Belize
        /// </summary>
        English_Belize,
        /// <summary>
        /// English_Canada
        /// </summary>
        English_Canada,
        /// <summary>
        /// English_Caribbean
        /// </summary>
        English_Caribbean,
        /// <summary>
        /// English_Great_Britain
        /// </summary>
        English_Great_Britain,
        /// <summary>
        /// English_India
        /// </summary>
        English_India,
        /// <summary>
        /// English_Ireland
        /// </summary>
        English_Ireland,
        /// <summary>
        /// English_Jamaica
        /// </summary>
        English_Jamaica,
        /// <summary>
        /// English_New_Zealand
        /// </summary>
        English_New_Zealand,
        /// <summary>
        /// English_Phillippines
        /// </summary>
        English_Phillippines,
        /// <summary>
        /// English_Southern_Africa
        /// </summary>
        English_Southern_Africa,
        /// <summary>
        /// English_Trinidad
        /// </summary>
        English_Trinidad,
        /// <summary>
        /// English_United_States
        /// </summary>
        English_United_States,
        /// <summary>
        /// English_Zimbabwe
        /// </summary>
        English_Zimbabwe,
        /// <summary>
        /// Estonian
        /// </summary>
        Estonian,
        /// <summary>
        /// Faroese
        /// </summary>
        Faroese,
        /// <summary>
        /// Farsi_Persian
        /// </summary>
        Farsi_Persian,
        /// <summary>
        /// Filipino
        /// </summary>
        Filipino,
        /// <summary>
        /// Finnish
        /// </summary>
        Finnish,
        /// <summary>
        /// French_Belgium
        /// </summary>
        French_Belgium,
        /// <summary>
        /// French_Cameroon
        /// </summary>
        French_Cameroon,
        /// <summary>
        /// French_Canada
        /// </summary>
        French_Canada,
        /// <summary>
        /// French_Congo
        /// </summary>
        French_Congo,
        /// <summary>
        /// French_Cote_dIvoire
        /// </summary>
        French_Cote_dIvoire,
        /// <summary>
        /// French_France
        /// </summary>
        French_France,
        /// <summary>
        /// French_Luxembourg
        /// </summary>
        French_Luxembourg,
        /// <summary>
        /// French_Mali
        /// </summary>
        French_Mali,
        /// <summary>
        /// French_Monaco
        /// </summary>
        French_Monaco,
        /// <summary>
        /// French_Morocco
        /// </summary>
        French_Morocco,
        /// <summary>
        /// French_Senegal
        /// </summary>
        French_Senegal,
        /// <summary>
        /// French_Switzerland
        /// </summary>
        French_Switzerland,
        /// <summary>
        /// French_West
        /// </summary>
        French_West,
        /// <summary>
        /// Frisian_Netherlands
        /// </summary>
        Frisian_Netherlands,
        /// <summary>
        /// FYRO_Macedonia
        /// </summary>
        FYRO_Macedonia,
        /// <summary>
        /// Gaelic_Ireland
        /// </summary>
        Gaelic_Ireland,
        /// <summary>
        /// Gaelic_Scotland
        /// </summary>
        Gaelic_Scotland,
        /// <summary>
        /// Galician
        /// </summary>
        Galician,
        /// <summary>
        /// Georgian
        /// </summary>
        Georgian,
        /// <summary>
        /// German_Austria
        /// </summary>
        German_Austria,
        /// <summary>
        /// German_Germany
        /// </summary>
        German_Germany,
        /// <summary>
        /// German_Liechtenstein
        /// </summary>
        German_Liechtenstein,
        /// <summary>
        /// German_Luxembourg
        /// </summary>
        German_Luxembourg,
        /// <summary>
        /// German_Switzerland
        /// </summary>
        German_Switzerland,
        /// <summary>
        /// Greek
        /// </summary>
        Greek,
        /// <summary>
        /// Guarani_Paraguay
        /// </summary>
        Guarani_Paraguay,
        /// <summary>
        /// Gujarati
        /// </summary>
        Gujarati,
        /// <summary>
        /// Hebrew
        /// </summary>
        Hebrew,
        /// <summary>
        /// Hindi
        /// </summary>
        Hindi,
        /// <summary>
        /// Hungarian
        /// </summary>
        Hungarian,
        /// <summary>
        /// Icelandic
        /// </summary>
        Icelandic,
        /// <summary>
        /// Igbo_Nigeria
        /// </summary>
        Igbo_Nigeria,
        /// <summary>
        /// Indonesian
        /// </summary>
        Indonesian,
        /// <summary>
        /// Italian_Italy
        /// </summary>
        Italian_Italy,
        /// <summary>
        /// Italian_Switzerland
        /// </summary>
        Italian_Switzerland,
        /// <summary>
        /// Japanese
        /// </summary>
        Japanese,
        /// <summary>
        /// Kannada
        /// </summary>
        Kannada,
        /// <summary>
        /// Kashmiri
        /// </summary>
        Kashmiri,
        /// <summary>
        /// Kazakh
        /// </summary>
        Kazakh,
        /// <summary>
        /// Khmer
        /// </summary>
        Khmer,
        /// <summary>
        /// Konkani
        /// </summary>
        Konkani,
        /// <summary>
        /// Korean
        /// </summary>
        Korean,
        /// <summary>
        /// Kyrgyz_Cyrillic
        /// </summary>
        Kyrgyz_Cyrillic,
        /// <summary>
        /// Lao
        /// </summary>
        Lao,
        /// <summary>
        /// Latin
        /// </summary>
        Latin,
        /// <summary>
        /// Latvian
        /// </summary>
        Latvian,
        /// <summary>
        /// Lithuanian
        /// </summary>
        Lithuanian,
        /// <summary>
        /// Malay_Brunei
        /// </summary>
        Malay_Brunei,
        /// <summary>
        /// Malay_Malaysia
        /// </summary>
        Malay_Malaysia,
        /// <summary>
        /// Malayalam
        /// </summary>
        Malayalam,
        /// <summary>
        /// Maltese
        /// </summary>
        Maltese,
        /// <summary>
        /// Manipuri
        /// </summary>
        Manipuri,
        /// <summary>
        /// Maori
        /// </summary>
        Maori,
        /// <summary>
        /// Marathi
        /// </summary>
        Marathi,
        /// <summary>
        /// Mongolian
        /// </summary>
        Mongolian,
        /// <summary>
        /// Nepali
        /// </summary>
        Nepali,
        /// <summary>
        /// Norwegian_Bokml
        /// </summary>
        Norwegian_Bokml,
        /// <summary>
        /// Norwegian_Nynorsk
        /// </summary>
        Norwegian_Nynorsk,
        /// <summary>
        /// Oriya
        /// </summary>
        Oriya,
        /// <summary>
        /// Polish
        /// </summary>
        Polish,
        /// <summary>
        /// Portuguese_Brazil
        /// </summary>
        Portuguese_Brazil,
        /// <summary>
        /// Portuguese_Portugal
        /// </summary>
        Portuguese_Portugal,
        /// <summary>
        /// Punjabi
        /// </summary>
        Punjabi,
        /// <summary>
        /// Raeto_Romance
        /// </summary>
        Raeto_Romance,
        /// <summary>
        /// Romanian_Moldova
        /// </summary>
        Romanian_Moldova,
        /// <summary>
        /// Romanian_Romania
        /// </summary>
        Romanian_Romania,
        /// <summary>
        /// Russian
        /// </summary>
        Russian,
        /// <summary>
        /// Sami_Lappish
        /// </summary>
        Sami_Lappish,
        /// <summary>
        /// Sanskrit
        /// </summary>
        Sanskrit,
        /// <summary>
        /// Serbian_Cyrillic
        /// </summary>
        Serbian_Cyrillic,
        /// <summary>
        /// Serbian_Latin
        /// </summary>
        Serbian_Latin,
        /// <summary>
        /// Sesotho
        /// </summary>
        Sesotho,
        /// <summary>
        /// Setsuana
        /// </summary>
        Setsuana,
        /// <summary>
        /// Sindhi
        /// </summary>
        Sindhi,
        /// <summary>
        /// Sinhala
        /// </summary>
        Sinhala,
        /// <summary>
        /// Slovak
        /// </summary>
        Slovak,
        /// <summary>
        /// Slovenian
        /// </summary>
        Slovenian,
        /// <summary>
        /// Somali
        /// </summary>
        Somali,
        /// <summary>
        /// Sorbian
        /// </summary>
        Sorbian,
        /// <summary>
        /// Spanish_Argentina
        /// </summary>
        Spanish_Argentina,
        /// <summary>
        /// Spanish_Bolivia
        /// </summary>
        Spanish_Bolivia,
        /// <summary>
        /// Spanish_Chile
        /// </summary>
        Spanish_Chile,
        /// <summary>
        /// Spanish_Colombia
        /// </summary>
        Spanish_Colombia,
        /// <summary>
        /// Spanish_Costa_Rica
        /// </summary>
        Spanish_Costa_Rica,
        /// <summary>
        /// Spanish_Dominican_Republic
        /// </summary>
        Spanish_Dominican_Republic,
        /// <summary>
        /// Spanish_Ecuador
        /// </summary>
        Spanish_Ecuador,
        /// <summary>
        /// Spanish_El_Salvador
        /// </summary>
        Spanish_El_Salvador,
        /// <summary>
        /// Spanish_Guatemala
        /// </summary>
        Spanish_Guatemala,
        /// <summary>
        /// Spanish_Honduras
        /// </summary>
        Spanish_Honduras,
        /// <summary>
        /// Spanish_Mexico
        /// </summary>
        Spanish_Mexico,
        /// <summary>
        /// Spanish_Nicaragua
        /// </summary>
        Spanish_Nicaragua,
        /// <summary>
        /// Spanish_Panama
        /// </summary>
        Spanish_Panama,
        /// <summary>
        /// Spanish_Paraguay
        /// </summary>
        Spanish_Paraguay,
        /// <summary>
        /// Spanish_Peru
        /// </summary>
        Spanish_Peru,
        /// <summary>
        /// Spanish_Puerto_Rico
        /// </summary>
        Spanish_Puerto_Rico,
        /// <summary>
        /// Spanish_Spain
        /// </summary>
        Spanish_Spain,
        /// <summary>
        /// Spanish_Uruguay
        /// </summary>
        Spanish_Uruguay,
        /// <summary>
        /// Spanish_Venezuela
        /// </summary>
        Spanish_Venezuela,
        /// <summary>
        /// Swahili
        /// </summary>
        Swahili,
        /// <summary>
        /// Swedish_Finland
        /// </summary>
        Swedish_Finland,
        /// <summary>
        /// Swedish_Sweden
        /// </summary>
        Swedish_Sweden,
        /// <summary>
        /// Syriac
        /// </summary>
        Syriac,
        /// <summary>
        /// Tajik
        /// </summary>
        Tajik,
        /// <summary>
        /// Tamil
        /// </summary>
        Tamil,
        /// <summary>
        /// Tatar
        /// </summary>
        Tatar,
        /// <summary>
        /// Telugu
        /// </summary>
        Telugu,
        /// <summary>
        /// Thai
        /// </summary>
        Thai,
        /// <summary>
        /// Tibetan
        /// </summary>
        Tibetan,
        /// <summary>
        /// Tsonga
        /// </summary>
        Tsonga,
        /// <summary>
        /// Turkish
        /// </summary>
        Turkish,
        /// <summary>
        /// Turkmen
        /// </summary>
        Turkmen,
        /// <summary>
        /// Ukrainian
        /// </summary>
        Ukrainian,
        /// <summary>
        /// Urdu
        /// </summary>
        Urdu,
        /// <summary>
        /// Uzbek_Cyrillic
        /// </summary>
        Uzbek_Cyrillic,
        /// <summary>
        /// Uzbek_Latin
        /// </summary>
        Uzbek_Latin,
        /// <summary>
        /// Venda
        /// </summary>
        Venda,
        /// <summary>
        /// Vietnamese
        /// </summary>
        Vietnamese,
        /// <summary>
        /// Welsh
        /// </summary>
        Welsh,
        /// <summary>
        /// Xhosa
        /// </summary>
        Xhosa,
        /// <summary>
        /// Yiddish
        /// </summary>
        Yiddish,
        /// <summary>
        /// Zulu
        /// </summary>
        Zulu
    };
}
