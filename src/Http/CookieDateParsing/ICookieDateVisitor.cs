using System.CodeDom.Compiler;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

namespace Http.CookieDateParsing
{
	[GeneratedCode("ANTLR", "4.5")]
	internal interface ICookieDateVisitor<Result> : IParseTreeVisitor<Result>
	{
		Result VisitCookie_date([NotNull] CookieDateParser.CookieDateContext context);
		Result VisitDate_token_list([NotNull] CookieDateParser.DateTokenListContext context);
		Result VisitDate_token([NotNull] CookieDateParser.DateTokenContext context);
		Result VisitDelimiter([NotNull] CookieDateParser.DelimiterContext context);
		Result VisitNon_delimiter([NotNull] CookieDateParser.NonDelimiterContext context);
		Result VisitNon_digit([NotNull] CookieDateParser.NonDigitContext context);
		Result VisitDay_of_month([NotNull] CookieDateParser.DayOfMonthContext context);
		Result VisitMonth([NotNull] CookieDateParser.MonthContext context);
		Result VisitYear([NotNull] CookieDateParser.YearContext context);
		Result VisitTime([NotNull] CookieDateParser.TimeContext context);
		Result VisitHms_time([NotNull] CookieDateParser.HmsTimeContext context);
		Result VisitTime_field([NotNull] CookieDateParser.TimeFieldContext context);
		Result VisitAlpha([NotNull] CookieDateParser.AlphaContext context);
		Result VisitBit([NotNull] CookieDateParser.BitContext context);
		Result VisitChar_1([NotNull] CookieDateParser.Char1Context context);
		Result VisitCr([NotNull] CookieDateParser.CrContext context);
		Result VisitCrlf([NotNull] CookieDateParser.CrlfContext context);
		Result VisitCtl([NotNull] CookieDateParser.CtlContext context);
		Result VisitDigit([NotNull] CookieDateParser.DigitContext context);
		Result VisitDquote([NotNull] CookieDateParser.DquoteContext context);
		Result VisitHexdig([NotNull] CookieDateParser.HexdigContext context);
		Result VisitHtab([NotNull] CookieDateParser.HtabContext context);
		Result VisitLf([NotNull] CookieDateParser.LfContext context);
		Result VisitLwsp([NotNull] CookieDateParser.LwspContext context);
		Result VisitOctet([NotNull] CookieDateParser.OctetContext context);
		Result VisitSp([NotNull] CookieDateParser.SpContext context);
		Result VisitVchar([NotNull] CookieDateParser.VcharContext context);
		Result VisitWsp([NotNull] CookieDateParser.WspContext context);
	}
}
