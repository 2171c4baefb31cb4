using System.CodeDom.Compiler;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

namespace Http.CookieDateParsing
{
	[GeneratedCode("ANTLR", "4.5")]
	internal interface ICookieDateListener : IParseTreeListener
	{
		void EnterCookie_date([NotNull] CookieDateParser.CookieDateContext context);
		void ExitCookie_date([NotNull] CookieDateParser.CookieDateContext context);
		void EnterDate_token_list([NotNull] CookieDateParser.DateTokenListContext context);
		void ExitDate_token_list([NotNull] CookieDateParser.DateTokenListContext context);
		void EnterDate_token([NotNull] CookieDateParser.DateTokenContext context);
		void ExitDate_token([NotNull] CookieDateParser.DateTokenContext context);
		void EnterDelimiter([NotNull] CookieDateParser.DelimiterContext context);
		void ExitDelimiter([NotNull] CookieDateParser.DelimiterContext context);
		void EnterNon_delimiter([NotNull] CookieDateParser.NonDelimiterContext context);
		void ExitNon_delimiter([NotNull] CookieDateParser.NonDelimiterContext context);
		void EnterNon_digit([NotNull] CookieDateParser.NonDigitContext context);
		void ExitNon_digit([NotNull] CookieDateParser.NonDigitContext context);
		void EnterDay_of_month([NotNull] CookieDateParser.DayOfMonthContext context);
		void ExitDay_of_month([NotNull] CookieDateParser.DayOfMonthContext context);
		void EnterMonth([NotNull] CookieDateParser.MonthContext context);
		void ExitMonth([NotNull] CookieDateParser.MonthContext context);
		void EnterYear([NotNull] CookieDateParser.YearContext context);
		void ExitYear([NotNull] CookieDateParser.YearContext context);
		void EnterTime([NotNull] CookieDateParser.TimeContext context);
		void ExitTime([NotNull] CookieDateParser.TimeContext context);
		void EnterHms_time([NotNull] CookieDateParser.HmsTimeContext context);
		void ExitHms_time([NotNull] CookieDateParser.HmsTimeContext context);
		void EnterTime_field([NotNull] CookieDateParser.TimeFieldContext context);
		void ExitTime_field([NotNull] CookieDateParser.TimeFieldContext context);
		void EnterAlpha([NotNull] CookieDateParser.AlphaContext context);
		void ExitAlpha([NotNull] CookieDateParser.AlphaContext context);
		void EnterBit([NotNull] CookieDateParser.BitContext context);
		void ExitBit([NotNull] CookieDateParser.BitContext context);
		void EnterChar_1([NotNull] CookieDateParser.Char1Context context);
		void ExitChar_1([NotNull] CookieDateParser.Char1Context context);
		void EnterCr([NotNull] CookieDateParser.CrContext context);
		void ExitCr([NotNull] CookieDateParser.CrContext context);
		void EnterCrlf([NotNull] CookieDateParser.CrlfContext context);
		void ExitCrlf([NotNull] CookieDateParser.CrlfContext context);
		void EnterCtl([NotNull] CookieDateParser.CtlContext context);
		void ExitCtl([NotNull] CookieDateParser.CtlContext context);
		void EnterDigit([NotNull] CookieDateParser.DigitContext context);
		void ExitDigit([NotNull] CookieDateParser.DigitContext context);
		void EnterDquote([NotNull] CookieDateParser.DquoteContext context);
		void ExitDquote([NotNull] CookieDateParser.DquoteContext context);
		void EnterHexdig([NotNull] CookieDateParser.HexdigContext context);
		void ExitHexdig([NotNull] CookieDateParser.HexdigContext context);
		void EnterHtab([NotNull] CookieDateParser.HtabContext context);
		void ExitHtab([NotNull] CookieDateParser.HtabContext context);
		void EnterLf([NotNull] CookieDateParser.LfContext context);
		void ExitLf([NotNull] CookieDateParser.LfContext context);
		void EnterLwsp([NotNull] CookieDateParser.LwspContext context);
		void ExitLwsp([NotNull] CookieDateParser.LwspContext context);
		void EnterOctet([NotNull] CookieDateParser.OctetContext context);
		void ExitOctet([NotNull] CookieDateParser.OctetContext context);
		void EnterSp([NotNull] CookieDateParser.SpContext context);
		void ExitSp([NotNull] CookieDateParser.SpContext context);
		void EnterVchar([NotNull] CookieDateParser.VcharContext context);
		void ExitVchar([NotNull] CookieDateParser.VcharContext context);
		void EnterWsp([NotNull] CookieDateParser.WspContext context);
		void ExitWsp([NotNull] CookieDateParser.WspContext context);
	}
}
