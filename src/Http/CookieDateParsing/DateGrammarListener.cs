using System.CodeDom.Compiler;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;

namespace Http.CookieDateParsing
{
    /// <summary>
    /// This class provides an empty implementation of <see cref="ICookieDateListener"/>, which can be extended to create a listener which only needs to handle a subset
    /// of the available methods.
    /// </summary>
    [GeneratedCode("ANTLR", "4.5")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
    internal class DateGrammarListener : ICookieDateListener, IParseTreeListener
    {
        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#cookie_date}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterCookie_date([NotNull] DateParser.CookieDateContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#cookie_date}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitCookie_date([NotNull] DateParser.CookieDateContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#date_token_list}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterDate_token_list([NotNull] DateParser.DateTokenListContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#date_token_list}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitDate_token_list([NotNull] DateParser.DateTokenListContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#date_token}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterDate_token([NotNull] DateParser.DateTokenContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#date_token}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitDate_token([NotNull] DateParser.DateTokenContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#delimiter}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterDelimiter([NotNull] DateParser.DelimiterContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#delimiter}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitDelimiter([NotNull] DateParser.DelimiterContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#non_delimiter}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterNon_delimiter([NotNull] DateParser.NonDelimiterContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#non_delimiter}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitNon_delimiter([NotNull] DateParser.NonDelimiterContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#non_digit}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterNon_digit([NotNull] DateParser.NonDigitContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#non_digit}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitNon_digit([NotNull] DateParser.NonDigitContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#day_of_month}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterDay_of_month([NotNull] DateParser.DayOfMonthContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#day_of_month}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitDay_of_month([NotNull] DateParser.DayOfMonthContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#month}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterMonth([NotNull] DateParser.MonthContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#month}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitMonth([NotNull] DateParser.MonthContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#year}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterYear([NotNull] DateParser.YearContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#year}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitYear([NotNull] DateParser.YearContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#time}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterTime([NotNull] DateParser.TimeContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#time}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitTime([NotNull] DateParser.TimeContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#hms_time}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterHms_time([NotNull] DateParser.HmsTimeContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#hms_time}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitHms_time([NotNull] DateParser.HmsTimeContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#time_field}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterTime_field([NotNull] DateParser.TimeFieldContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#time_field}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitTime_field([NotNull] DateParser.TimeFieldContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#alpha}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterAlpha([NotNull] DateParser.AlphaContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#alpha}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitAlpha([NotNull] DateParser.AlphaContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#bit}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterBit([NotNull] DateParser.BitContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#bit}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitBit([NotNull] DateParser.BitContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#char_1}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterChar_1([NotNull] DateParser.Char1Context context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#char_1}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitChar_1([NotNull] DateParser.Char1Context context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#cr}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterCr([NotNull] DateParser.CrContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#cr}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitCr([NotNull] DateParser.CrContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#crlf}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterCrlf([NotNull] DateParser.CrlfContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#crlf}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitCrlf([NotNull] DateParser.CrlfContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#ctl}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterCtl([NotNull] DateParser.CtlContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#ctl}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitCtl([NotNull] DateParser.CtlContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#digit}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterDigit([NotNull] DateParser.DigitContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#digit}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitDigit([NotNull] DateParser.DigitContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#dquote}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterDquote([NotNull] DateParser.DquoteContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#dquote}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitDquote([NotNull] DateParser.DquoteContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#hexdig}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterHexdig([NotNull] DateParser.HexdigContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#hexdig}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitHexdig([NotNull] DateParser.HexdigContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#htab}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterHtab([NotNull] DateParser.HtabContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#htab}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitHtab([NotNull] DateParser.HtabContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#lf}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterLf([NotNull] DateParser.LfContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#lf}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitLf([NotNull] DateParser.LfContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#lwsp}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterLwsp([NotNull] DateParser.LwspContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#lwsp}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitLwsp([NotNull] DateParser.LwspContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#octet}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterOctet([NotNull] DateParser.OctetContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#octet}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitOctet([NotNull] DateParser.OctetContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#sp}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterSp([NotNull] DateParser.SpContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#sp}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitSp([NotNull] DateParser.SpContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#vchar}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterVchar([NotNull] DateParser.VcharContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#vchar}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitVchar([NotNull] DateParser.VcharContext context)
        {
        }

        /// <summary>
        /// Enter a parse tree produced by {@link DateParser#wsp}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void EnterWsp([NotNull] DateParser.WspContext context)
        {
        }

        /// <summary>
        /// Exit a parse tree produced by {@link DateParser#wsp}.
        /// <para>The default implementation does nothing.</para>
        /// </summary>
        /// <param name="context">The parse tree.</param>
        public virtual void ExitWsp([NotNull] DateParser.WspContext context)
        {
        }

        /// <inheritdoc />
        /// <remarks>The default implementation does nothing.</remarks>
        public virtual void EnterEveryRule([NotNull] ParserRuleContext context)
        {
        }

        /// <inheritdoc />
        /// <remarks>The default implementation does nothing.</remarks>
        public virtual void ExitEveryRule([NotNull] ParserRuleContext context)
        {
        }

        /// <inheritdoc />
        /// <remarks>The default implementation does nothing.</remarks>
        public virtual void VisitTerminal([NotNull] ITerminalNode node)
        {
        }

        /// <inheritdoc />
        /// <remarks>The default implementation does nothing.</remarks>
        public virtual void VisitErrorNode([NotNull] IErrorNode node)
        {
        }
    }
}
