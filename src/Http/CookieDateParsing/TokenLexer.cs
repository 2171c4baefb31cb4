namespace Http.CookieDateParsing
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using Antlr4.Runtime;
    using Antlr4.Runtime.Atn;
    using Antlr4.Runtime.Misc;
    using DFA = Antlr4.Runtime.Dfa.DFA;
    
    [System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.5")]
    internal class TokenLexer : Lexer {
        public const int
		TAB=1, LF=2, CR=3, SPACE=4, EXCLAMATION=5, QUOTE=6, POUND=7, DOLLAR=8, 
		PERCENT=9, AMPERSAND=10, APOSTROPHE=11, LEFT_PAREN=12, RIGHT_PAREN=13, 
		ASTERISK=14, PLUS=15, COMMA=16, DASH=17, PERIOD=18, SLASH=19, ZERO=20, 
		ONE=21, TWO=22, THREE=23, FOUR=24, FIVE=25, SIX=26, SEVEN=27, EIGHT=28, 
		NINE=29, COLON=30, SEMICOLON=31, LESS_THAN=32, EQUALS=33, GREATER_THAN=34, 
		QUESTION=35, AT=36, CAP_A=37, CAP_B=38, CAP_C=39, CAP_D=40, CAP_E=41, 
		CAP_F=42, CAP_G=43, CAP_H=44, CAP_I=45, CAP_J=46, CAP_K=47, CAP_L=48, 
		CAP_M=49, CAP_N=50, CAP_O=51, CAP_P=52, CAP_Q=53, CAP_R=54, CAP_S=55, 
		CAP_T=56, CAP_U=57, CAP_V=58, CAP_W=59, CAP_X=60, CAP_Y=61, CAP_Z=62, 
		LEFT_BRACE=63, BACKSLASH=64, RIGHT_BRACE=65, CARAT=66, UNDERSCORE=67, 
		ACCENT=68, A=69, B=70, C=71, D=72, E=73, F=74, G=75, H=76, I=77, J=78, 
		K=79, L=80, M=81, N=82, O=83, P=84, Q=85, R=86, S=87, T=88, U=89, V=90, 
		W=91, X=92, Y=93, Z=94, LEFT_CURLY_BRACE=95, PIPE=96, RIGHT_CURLY_BRACE=97, 
		TILDE=98, U_0000=99, U_0001=100, U_0002=101, U_0003=102, U_0004=103, 
		U_0005=104, U_0006=105, U_0007=106, U_0008=107, U_000B=108, U_000C=109, 
		U_000E=110, U_000F=111, U_0010=112, U_0011=113, U_0012=114, U_0013=115, 
		U_0014=116, U_0015=117, U_0016=118, U_0017=119, U_0018=120, U_0019=121, 
		U_001A=122, U_001B=123, U_001C=124, U_001D=125, U_001E=126, U_001F=127, 
		U_007F=128, U_0080=129, U_0081=130, U_0082=131, U_0083=132, U_0084=133, 
		U_0085=134, U_0086=135, U_0087=136, U_0088=137, U_0089=138, U_008A=139, 
		U_008B=140, U_008C=141, U_008D=142, U_008E=143, U_008F=144, U_0090=145, 
		U_0091=146, U_0092=147, U_0093=148, U_0094=149, U_0095=150, U_0096=151, 
		U_0097=152, U_0098=153, U_0099=154, U_009A=155, U_009B=156, U_009C=157, 
		U_009D=158, U_009E=159, U_009F=160, U_00A0=161, U_00A1=162, U_00A2=163, 
		U_00A3=164, U_00A4=165, U_00A5=166, U_00A6=167, U_00A7=168, U_00A8=169, 
		U_00A9=170, U_00AA=171, U_00AB=172, U_00AC=173, U_00AD=174, U_00AE=175, 
		U_00AF=176, U_00B0=177, U_00B1=178, U_00B2=179, U_00B3=180, U_00B4=181, 
		U_00B5=182, U_00B6=183, U_00B7=184, U_00B8=185, U_00B9=186, U_00BA=187, 
		U_00BB=188, U_00BC=189, U_00BD=190, U_00BE=191, U_00BF=192, U_00C0=193, 
		U_00C1=194, U_00C2=195, U_00C3=196, U_00C4=197, U_00C5=198, U_00C6=199, 
		U_00C7=200, U_00C8=201, U_00C9=202, U_00CA=203, U_00CB=204, U_00CC=205, 
		U_00CD=206, U_00CE=207, U_00CF=208, U_00D0=209, U_00D1=210, U_00D2=211, 
		U_00D3=212, U_00D4=213, U_00D5=214, U_00D6=215, U_00D7=216, U_00D8=217, 
		U_00D9=218, U_00DA=219, U_00DB=220, U_00DC=221, U_00DD=222, U_00DE=223, 
		U_00DF=224, U_00E0=225, U_00E1=226, U_00E2=227, U_00E3=228, U_00E4=229, 
		U_00E5=230, U_00E6=231, U_00E7=232, U_00E8=233, U_00E9=234, U_00EA=235, 
		U_00EB=236, U_00EC=237, U_00ED=238, U_00EE=239, U_00EF=240, U_00F0=241, 
		U_00F1=242, U_00F2=243, U_00F3=244, U_00F4=245, U_00F5=246, U_00F6=247, 
		U_00F7=248, U_00F8=249, U_00F9=250, U_00FA=251, U_00FB=252, U_00FC=253, 
		U_00FD=254, U_00FE=255, U_00FF=256;
        public static string[] modeNames = {LogFilter.bpw(40316)
	    };

        public static readonly string[] ruleNames = {LogFilter.bpw(40344), LogFilter.bpw(40354), LogFilter.bpw(40362), LogFilter.bpw(40370), LogFilter.bpw(40384), LogFilter.bpw(40410), LogFilter.bpw(40424), LogFilter.bpw(40438), 
		LogFilter.bpw(40454), LogFilter.bpw(40472), LogFilter.bpw(40494), LogFilter.bpw(40518), LogFilter.bpw(40542), LogFilter.bpw(40568), LogFilter.bpw(40588), LogFilter.bpw(40600), 
		LogFilter.bpw(40614), LogFilter.bpw(40626), LogFilter.bpw(40642), LogFilter.bpw(40656), LogFilter.bpw(40668), LogFilter.bpw(40678), LogFilter.bpw(40688), LogFilter.bpw(40702), 
		LogFilter.bpw(40714), LogFilter.bpw(40726), LogFilter.bpw(40736), LogFilter.bpw(40750), LogFilter.bpw(40764), LogFilter.bpw(40776), LogFilter.bpw(40790), LogFilter.bpw(40812), 
		LogFilter.bpw(40834), LogFilter.bpw(40850), LogFilter.bpw(40878), LogFilter.bpw(40898), LogFilter.bpw(40906), LogFilter.bpw(40920), LogFilter.bpw(40934), LogFilter.bpw(40948), 
		LogFilter.bpw(40962), LogFilter.bpw(40976), LogFilter.bpw(40990), LogFilter.bpw(41004), LogFilter.bpw(41018), LogFilter.bpw(41032), LogFilter.bpw(41046), LogFilter.bpw(41060), 
		LogFilter.bpw(41074), LogFilter.bpw(41088), LogFilter.bpw(41102), LogFilter.bpw(41116), LogFilter.bpw(41130), LogFilter.bpw(41144), LogFilter.bpw(41158), LogFilter.bpw(41172), 
		LogFilter.bpw(41186), LogFilter.bpw(41200), LogFilter.bpw(41214), LogFilter.bpw(41228), LogFilter.bpw(41242), LogFilter.bpw(41256), LogFilter.bpw(41270), LogFilter.bpw(41294), 
		LogFilter.bpw(41316), LogFilter.bpw(41342), LogFilter.bpw(41356), LogFilter.bpw(41380), LogFilter.bpw(41396), LogFilter.bpw(41402), LogFilter.bpw(41408), LogFilter.bpw(41414), 
		LogFilter.bpw(41420), LogFilter.bpw(41426), LogFilter.bpw(41432), LogFilter.bpw(41438), LogFilter.bpw(41444), LogFilter.bpw(41450), LogFilter.bpw(41456), LogFilter.bpw(41462), 
		LogFilter.bpw(41468), LogFilter.bpw(10678), LogFilter.bpw(41474), LogFilter.bpw(41480), LogFilter.bpw(41486), LogFilter.bpw(13302), LogFilter.bpw(41492), LogFilter.bpw(41498), 
		LogFilter.bpw(41504), LogFilter.bpw(41510), LogFilter.bpw(41516), LogFilter.bpw(41522), LogFilter.bpw(41528), LogFilter.bpw(41534), LogFilter.bpw(41540), LogFilter.bpw(41576), 
		LogFilter.bpw(41588), LogFilter.bpw(41626), LogFilter.bpw(41640), LogFilter.bpw(41656), LogFilter.bpw(41672), LogFilter.bpw(41688), LogFilter.bpw(41704), LogFilter.bpw(41720), 
		LogFilter.bpw(41736), LogFilter.bpw(41752), LogFilter.bpw(41768), LogFilter.bpw(41784), LogFilter.bpw(41800), LogFilter.bpw(41816), LogFilter.bpw(41832), LogFilter.bpw(41848), 
		LogFilter.bpw(41864), LogFilter.bpw(41880), LogFilter.bpw(41896), LogFilter.bpw(41912), LogFilter.bpw(41928), LogFilter.bpw(41944), LogFilter.bpw(41960), LogFilter.bpw(41976), 
		LogFilter.bpw(41992), LogFilter.bpw(42008), LogFilter.bpw(42024), LogFilter.bpw(42040), LogFilter.bpw(42056), LogFilter.bpw(42072), LogFilter.bpw(42088), LogFilter.bpw(42104), 
		LogFilter.bpw(42120), LogFilter.bpw(42136), LogFilter.bpw(42152), LogFilter.bpw(42168), LogFilter.bpw(42184), LogFilter.bpw(42200), LogFilter.bpw(42216), LogFilter.bpw(42232), 
		LogFilter.bpw(42248), LogFilter.bpw(42264), LogFilter.bpw(42280), LogFilter.bpw(42296), LogFilter.bpw(42312), LogFilter.bpw(42328), LogFilter.bpw(42344), LogFilter.bpw(42360), 
		LogFilter.bpw(42376), LogFilter.bpw(42392), LogFilter.bpw(42408), LogFilter.bpw(42424), LogFilter.bpw(42440), LogFilter.bpw(42456), LogFilter.bpw(42472), LogFilter.bpw(42488), 
		LogFilter.bpw(42504), LogFilter.bpw(42520), LogFilter.bpw(42536), LogFilter.bpw(42552), LogFilter.bpw(42568), LogFilter.bpw(42584), LogFilter.bpw(42600), LogFilter.bpw(42616), 
		LogFilter.bpw(42632), LogFilter.bpw(42648), LogFilter.bpw(42664), LogFilter.bpw(42680), LogFilter.bpw(42696), LogFilter.bpw(42712), LogFilter.bpw(42728), LogFilter.bpw(42744), 
		LogFilter.bpw(42760), LogFilter.bpw(42776), LogFilter.bpw(42792), LogFilter.bpw(42808), LogFilter.bpw(42824), LogFilter.bpw(42840), LogFilter.bpw(42856), LogFilter.bpw(42872), 
		LogFilter.bpw(42888), LogFilter.bpw(42904), LogFilter.bpw(42920), LogFilter.bpw(42936), LogFilter.bpw(42952), LogFilter.bpw(42968), LogFilter.bpw(42984), LogFilter.bpw(43000), 
		LogFilter.bpw(43016), LogFilter.bpw(43032), LogFilter.bpw(43048), LogFilter.bpw(43064), LogFilter.bpw(43080), LogFilter.bpw(43096), LogFilter.bpw(43112), LogFilter.bpw(43128), 
		LogFilter.bpw(43144), LogFilter.bpw(43160), LogFilter.bpw(43176), LogFilter.bpw(43192), LogFilter.bpw(43208), LogFilter.bpw(43224), LogFilter.bpw(43240), LogFilter.bpw(43256), 
		LogFilter.bpw(43272), LogFilter.bpw(43288), LogFilter.bpw(43304), LogFilter.bpw(43320), LogFilter.bpw(43336), LogFilter.bpw(43352), LogFilter.bpw(43368), LogFilter.bpw(43384), 
		LogFilter.bpw(43400), LogFilter.bpw(43416), LogFilter.bpw(43432), LogFilter.bpw(43448), LogFilter.bpw(43464), LogFilter.bpw(43480), LogFilter.bpw(43496), LogFilter.bpw(43512), 
		LogFilter.bpw(43528), LogFilter.bpw(43544), LogFilter.bpw(43560), LogFilter.bpw(43576), LogFilter.bpw(43592), LogFilter.bpw(43608), LogFilter.bpw(43624), LogFilter.bpw(43640), 
		LogFilter.bpw(43656), LogFilter.bpw(43672), LogFilter.bpw(43688), LogFilter.bpw(43704), LogFilter.bpw(43720), LogFilter.bpw(43736), LogFilter.bpw(43752), LogFilter.bpw(43768), 
		LogFilter.bpw(43784), LogFilter.bpw(43800), LogFilter.bpw(43816), LogFilter.bpw(43832), LogFilter.bpw(43848), LogFilter.bpw(43864), LogFilter.bpw(43880), LogFilter.bpw(43896), 
		LogFilter.bpw(43912), LogFilter.bpw(43928), LogFilter.bpw(43944), LogFilter.bpw(43960), LogFilter.bpw(43976), LogFilter.bpw(43992), LogFilter.bpw(44008), LogFilter.bpw(44024), 
		LogFilter.bpw(44040), LogFilter.bpw(44056), LogFilter.bpw(44072), LogFilter.bpw(44088), LogFilter.bpw(44104), LogFilter.bpw(44120), LogFilter.bpw(44136), LogFilter.bpw(44152)
	    };


        private static readonly string[] _LiteralNames = {
		null, LogFilter.bpw(44168), LogFilter.bpw(44188), LogFilter.bpw(44208), LogFilter.bpw(44228), LogFilter.bpw(44238), LogFilter.bpw(44248), LogFilter.bpw(44258), LogFilter.bpw(44268), 
		LogFilter.bpw(44278), LogFilter.bpw(44288), LogFilter.bpw(44298), LogFilter.bpw(44308), LogFilter.bpw(44318), LogFilter.bpw(44328), LogFilter.bpw(44338), LogFilter.bpw(44348), 
		LogFilter.bpw(44358), LogFilter.bpw(44368), LogFilter.bpw(44378), LogFilter.bpw(44388), LogFilter.bpw(44398), LogFilter.bpw(44408), LogFilter.bpw(44418), LogFilter.bpw(44428), 
		LogFilter.bpw(44438), LogFilter.bpw(44448), LogFilter.bpw(44458), LogFilter.bpw(44468), LogFilter.bpw(44478), LogFilter.bpw(44488), LogFilter.bpw(44498), LogFilter.bpw(44508), 
		LogFilter.bpw(44518), LogFilter.bpw(44528), LogFilter.bpw(44538), LogFilter.bpw(44548), LogFilter.bpw(44558), LogFilter.bpw(44568), LogFilter.bpw(44578), LogFilter.bpw(44588), 
		LogFilter.bpw(44598), LogFilter.bpw(44608), LogFilter.bpw(44618), LogFilter.bpw(44628), LogFilter.bpw(44638), LogFilter.bpw(44648), LogFilter.bpw(44658), LogFilter.bpw(44668), 
		LogFilter.bpw(44678), LogFilter.bpw(44688), LogFilter.bpw(44698), LogFilter.bpw(44708), LogFilter.bpw(44718), LogFilter.bpw(44728), LogFilter.bpw(44738), LogFilter.bpw(44748), 
		LogFilter.bpw(44758), LogFilter.bpw(44768), LogFilter.bpw(44778), LogFilter.bpw(44788), LogFilter.bpw(44798), LogFilter.bpw(44808), LogFilter.bpw(44818), LogFilter.bpw(44828), 
		LogFilter.bpw(44838), LogFilter.bpw(44848), LogFilter.bpw(44858), LogFilter.bpw(44868), LogFilter.bpw(44878), LogFilter.bpw(44888), LogFilter.bpw(44898), LogFilter.bpw(44908), 
		LogFilter.bpw(44918), LogFilter.bpw(44928), LogFilter.bpw(44938), LogFilter.bpw(44948), LogFilter.bpw(44958), LogFilter.bpw(44968), LogFilter.bpw(44978), LogFilter.bpw(44988), 
		LogFilter.bpw(44998), LogFilter.bpw(45008), LogFilter.bpw(45018), LogFilter.bpw(45028), LogFilter.bpw(45038), LogFilter.bpw(45048), LogFilter.bpw(45058), LogFilter.bpw(45068), 
		LogFilter.bpw(45078), LogFilter.bpw(45088), LogFilter.bpw(45098), LogFilter.bpw(45108), LogFilter.bpw(45118), LogFilter.bpw(45128), LogFilter.bpw(45138), LogFilter.bpw(45148), 
		LogFilter.bpw(45158), LogFilter.bpw(45168), LogFilter.bpw(45178), LogFilter.bpw(45198), LogFilter.bpw(45218), LogFilter.bpw(45238), LogFilter.bpw(45258), LogFilter.bpw(45278), 
		LogFilter.bpw(45298), LogFilter.bpw(45318), LogFilter.bpw(45338), LogFilter.bpw(45358), LogFilter.bpw(45378), LogFilter.bpw(45398), LogFilter.bpw(45418), LogFilter.bpw(45438), 
		LogFilter.bpw(45458), LogFilter.bpw(45478), LogFilter.bpw(45498), LogFilter.bpw(45518), LogFilter.bpw(45538), LogFilter.bpw(45558), LogFilter.bpw(45578), LogFilter.bpw(45598), 
		LogFilter.bpw(45618), LogFilter.bpw(45638), LogFilter.bpw(45658), LogFilter.bpw(45678), LogFilter.bpw(45698), LogFilter.bpw(45718), LogFilter.bpw(45738), LogFilter.bpw(45758), 
		LogFilter.bpw(45778), LogFilter.bpw(45798), LogFilter.bpw(45818), LogFilter.bpw(45838), LogFilter.bpw(45858), LogFilter.bpw(45878), LogFilter.bpw(45898), LogFilter.bpw(45918), 
		LogFilter.bpw(45938), LogFilter.bpw(45958), LogFilter.bpw(45978), LogFilter.bpw(45998), LogFilter.bpw(46018), LogFilter.bpw(46038), LogFilter.bpw(46058), LogFilter.bpw(46078), 
		LogFilter.bpw(46098), LogFilter.bpw(46118), LogFilter.bpw(46138), LogFilter.bpw(46158), LogFilter.bpw(46178), LogFilter.bpw(46198), LogFilter.bpw(46218), LogFilter.bpw(46238), 
		LogFilter.bpw(46258), LogFilter.bpw(46278), LogFilter.bpw(46298), LogFilter.bpw(46318), LogFilter.bpw(46338), LogFilter.bpw(46358), LogFilter.bpw(46378), LogFilter.bpw(46398), 
		LogFilter.bpw(46418), LogFilter.bpw(46438), LogFilter.bpw(46458), LogFilter.bpw(46478), LogFilter.bpw(46498), LogFilter.bpw(46518), LogFilter.bpw(46538), LogFilter.bpw(46558), 
		LogFilter.bpw(46578), LogFilter.bpw(46598), LogFilter.bpw(46618), LogFilter.bpw(46638), LogFilter.bpw(46658), LogFilter.bpw(46678), LogFilter.bpw(46698), LogFilter.bpw(46718), 
		LogFilter.bpw(46738), LogFilter.bpw(46758), LogFilter.bpw(46778), LogFilter.bpw(46798), LogFilter.bpw(46818), LogFilter.bpw(46838), LogFilter.bpw(46858), LogFilter.bpw(46878), 
		LogFilter.bpw(46898), LogFilter.bpw(46918), LogFilter.bpw(46938), LogFilter.bpw(46958), LogFilter.bpw(46978), LogFilter.bpw(46998), LogFilter.bpw(47018), LogFilter.bpw(47038), 
		LogFilter.bpw(47058), LogFilter.bpw(47078), LogFilter.bpw(47098), LogFilter.bpw(47118), LogFilter.bpw(47138), LogFilter.bpw(47158), LogFilter.bpw(47178), LogFilter.bpw(47198), 
		LogFilter.bpw(47218), LogFilter.bpw(47238), LogFilter.bpw(47258), LogFilter.bpw(47278), LogFilter.bpw(47298), LogFilter.bpw(47318), LogFilter.bpw(47338), LogFilter.bpw(47358), 
		LogFilter.bpw(47378), LogFilter.bpw(47398), LogFilter.bpw(47418), LogFilter.bpw(47438), LogFilter.bpw(47458), LogFilter.bpw(47478), LogFilter.bpw(47498), LogFilter.bpw(47518), 
		LogFilter.bpw(47538), LogFilter.bpw(47558), LogFilter.bpw(47578), LogFilter.bpw(47598), LogFilter.bpw(47618), LogFilter.bpw(47638), LogFilter.bpw(47658), LogFilter.bpw(47678), 
		LogFilter.bpw(47698), LogFilter.bpw(47718), LogFilter.bpw(47738), LogFilter.bpw(47758), LogFilter.bpw(47778), LogFilter.bpw(47798), LogFilter.bpw(47818), LogFilter.bpw(47838), 
		LogFilter.bpw(47858), LogFilter.bpw(47878), LogFilter.bpw(47898), LogFilter.bpw(47918), LogFilter.bpw(47938), LogFilter.bpw(47958), LogFilter.bpw(47978), LogFilter.bpw(47998), 
		LogFilter.bpw(48018), LogFilter.bpw(48038), LogFilter.bpw(48058), LogFilter.bpw(48078), LogFilter.bpw(48098), LogFilter.bpw(48118), LogFilter.bpw(48138), LogFilter.bpw(48158), 
		LogFilter.bpw(48178), LogFilter.bpw(48198), LogFilter.bpw(48218), LogFilter.bpw(48238), LogFilter.bpw(48258), LogFilter.bpw(48278), LogFilter.bpw(48298), LogFilter.bpw(48318)
	};
        private static readonly string[] _SymbolicNames = {
		null, LogFilter.bpw(40344), LogFilter.bpw(40354), LogFilter.bpw(40362), LogFilter.bpw(40370), LogFilter.bpw(40384), LogFilter.bpw(40410), LogFilter.bpw(40424), LogFilter.bpw(40438), 
		LogFilter.bpw(40454), LogFilter.bpw(40472), LogFilter.bpw(40494), LogFilter.bpw(40518), LogFilter.bpw(40542), LogFilter.bpw(40568), LogFilter.bpw(40588), LogFilter.bpw(40600), 
		LogFilter.bpw(40614), LogFilter.bpw(40626), LogFilter.bpw(40642), LogFilter.bpw(40656), LogFilter.bpw(40668), LogFilter.bpw(40678), LogFilter.bpw(40688), LogFilter.bpw(40702), 
		LogFilter.bpw(40714), LogFilter.bpw(40726), LogFilter.bpw(40736), LogFilter.bpw(40750), LogFilter.bpw(40764), LogFilter.bpw(40776), LogFilter.bpw(40790), LogFilter.bpw(40812), 
		LogFilter.bpw(40834), LogFilter.bpw(40850), LogFilter.bpw(40878), LogFilter.bpw(40898), LogFilter.bpw(40906), LogFilter.bpw(40920), LogFilter.bpw(40934), LogFilter.bpw(40948), 
		LogFilter.bpw(40962), LogFilter.bpw(40976), LogFilter.bpw(40990), LogFilter.bpw(41004), LogFilter.bpw(41018), LogFilter.bpw(41032), LogFilter.bpw(41046), LogFilter.bpw(41060), 
		LogFilter.bpw(41074), LogFilter.bpw(41088), LogFilter.bpw(41102), LogFilter.bpw(41116), LogFilter.bpw(41130), LogFilter.bpw(41144), LogFilter.bpw(41158), LogFilter.bpw(41172), 
		LogFilter.bpw(41186), LogFilter.bpw(41200), LogFilter.bpw(41214), LogFilter.bpw(41228), LogFilter.bpw(41242), LogFilter.bpw(41256), LogFilter.bpw(41270), LogFilter.bpw(41294), 
		LogFilter.bpw(41316), LogFilter.bpw(41342), LogFilter.bpw(41356), LogFilter.bpw(41380), LogFilter.bpw(41396), LogFilter.bpw(41402), LogFilter.bpw(41408), LogFilter.bpw(41414), 
		LogFilter.bpw(41420), LogFilter.bpw(41426), LogFilter.bpw(41432), LogFilter.bpw(41438), LogFilter.bpw(41444), LogFilter.bpw(41450), LogFilter.bpw(41456), LogFilter.bpw(41462), 
		LogFilter.bpw(41468), LogFilter.bpw(10678), LogFilter.bpw(41474), LogFilter.bpw(41480), LogFilter.bpw(41486), LogFilter.bpw(13302), LogFilter.bpw(41492), LogFilter.bpw(41498), 
		LogFilter.bpw(41504), LogFilter.bpw(41510), LogFilter.bpw(41516), LogFilter.bpw(41522), LogFilter.bpw(41528), LogFilter.bpw(41534), LogFilter.bpw(41540), LogFilter.bpw(41576), 
		LogFilter.bpw(41588), LogFilter.bpw(41626), LogFilter.bpw(41640), LogFilter.bpw(41656), LogFilter.bpw(41672), LogFilter.bpw(41688), LogFilter.bpw(41704), LogFilter.bpw(41720), 
		LogFilter.bpw(41736), LogFilter.bpw(41752), LogFilter.bpw(41768), LogFilter.bpw(41784), LogFilter.bpw(41800), LogFilter.bpw(41816), LogFilter.bpw(41832), LogFilter.bpw(41848), 
		LogFilter.bpw(41864), LogFilter.bpw(41880), LogFilter.bpw(41896), LogFilter.bpw(41912), LogFilter.bpw(41928), LogFilter.bpw(41944), LogFilter.bpw(41960), LogFilter.bpw(41976), 
		LogFilter.bpw(41992), LogFilter.bpw(42008), LogFilter.bpw(42024), LogFilter.bpw(42040), LogFilter.bpw(42056), LogFilter.bpw(42072), LogFilter.bpw(42088), LogFilter.bpw(42104), 
		LogFilter.bpw(42120), LogFilter.bpw(42136), LogFilter.bpw(42152), LogFilter.bpw(42168), LogFilter.bpw(42184), LogFilter.bpw(42200), LogFilter.bpw(42216), LogFilter.bpw(42232), 
		LogFilter.bpw(42248), LogFilter.bpw(42264), LogFilter.bpw(42280), LogFilter.bpw(42296), LogFilter.bpw(42312), LogFilter.bpw(42328), LogFilter.bpw(42344), LogFilter.bpw(42360), 
		LogFilter.bpw(42376), LogFilter.bpw(42392), LogFilter.bpw(42408), LogFilter.bpw(42424), LogFilter.bpw(42440), LogFilter.bpw(42456), LogFilter.bpw(42472), LogFilter.bpw(42488), 
		LogFilter.bpw(42504), LogFilter.bpw(42520), LogFilter.bpw(42536), LogFilter.bpw(42552), LogFilter.bpw(42568), LogFilter.bpw(42584), LogFilter.bpw(42600), LogFilter.bpw(42616), 
		LogFilter.bpw(42632), LogFilter.bpw(42648), LogFilter.bpw(42664), LogFilter.bpw(42680), LogFilter.bpw(42696), LogFilter.bpw(42712), LogFilter.bpw(42728), LogFilter.bpw(42744), 
		LogFilter.bpw(42760), LogFilter.bpw(42776), LogFilter.bpw(42792), LogFilter.bpw(42808), LogFilter.bpw(42824), LogFilter.bpw(42840), LogFilter.bpw(42856), LogFilter.bpw(42872), 
		LogFilter.bpw(42888), LogFilter.bpw(42904), LogFilter.bpw(42920), LogFilter.bpw(42936), LogFilter.bpw(42952), LogFilter.bpw(42968), LogFilter.bpw(42984), LogFilter.bpw(43000), 
		LogFilter.bpw(43016), LogFilter.bpw(43032), LogFilter.bpw(43048), LogFilter.bpw(43064), LogFilter.bpw(43080), LogFilter.bpw(43096), LogFilter.bpw(43112), LogFilter.bpw(43128), 
		LogFilter.bpw(43144), LogFilter.bpw(43160), LogFilter.bpw(43176), LogFilter.bpw(43192), LogFilter.bpw(43208), LogFilter.bpw(43224), LogFilter.bpw(43240), LogFilter.bpw(43256), 
		LogFilter.bpw(43272), LogFilter.bpw(43288), LogFilter.bpw(43304), LogFilter.bpw(43320), LogFilter.bpw(43336), LogFilter.bpw(43352), LogFilter.bpw(43368), LogFilter.bpw(43384), 
		LogFilter.bpw(43400), LogFilter.bpw(43416), LogFilter.bpw(43432), LogFilter.bpw(43448), LogFilter.bpw(43464), LogFilter.bpw(43480), LogFilter.bpw(43496), LogFilter.bpw(43512), 
		LogFilter.bpw(43528), LogFilter.bpw(43544), LogFilter.bpw(43560), LogFilter.bpw(43576), LogFilter.bpw(43592), LogFilter.bpw(43608), LogFilter.bpw(43624), LogFilter.bpw(43640), 
		LogFilter.bpw(43656), LogFilter.bpw(43672), LogFilter.bpw(43688), LogFilter.bpw(43704), LogFilter.bpw(43720), LogFilter.bpw(43736), LogFilter.bpw(43752), LogFilter.bpw(43768), 
		LogFilter.bpw(43784), LogFilter.bpw(43800), LogFilter.bpw(43816), LogFilter.bpw(43832), LogFilter.bpw(43848), LogFilter.bpw(43864), LogFilter.bpw(43880), LogFilter.bpw(43896), 
		LogFilter.bpw(43912), LogFilter.bpw(43928), LogFilter.bpw(43944), LogFilter.bpw(43960), LogFilter.bpw(43976), LogFilter.bpw(43992), LogFilter.bpw(44008), LogFilter.bpw(44024), 
		LogFilter.bpw(44040), LogFilter.bpw(44056), LogFilter.bpw(44072), LogFilter.bpw(44088), LogFilter.bpw(44104), LogFilter.bpw(44120), LogFilter.bpw(44136), LogFilter.bpw(44152)
	};
        public static readonly IVocabulary DefaultVocabulary = new Vocabulary(_LiteralNames, _SymbolicNames);
        public static readonly string _serializedATN = LogFilter.bpw(48338);
	public static readonly ATN _ATN = new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());
	public TokenLexer(ICharStream c) : base(c) {
            this.Interpreter = new LexerATNSimulator(this, _ATN);
	}

        [NotNull]
        public override IVocabulary Vocabulary {
            get {
                return DefaultVocabulary;
            }
        }

        public override string GrammarFileName {
            get { return LogFilter.bpw(40286); }
        }

        public override string[] RuleNames {
            get { return ruleNames; }
        }

        public override string[] ModeNames {
            get { return modeNames; }
        }

        public override string SerializedAtn {
            get { return _serializedATN; }
        }
    }
}
