/*
 * Maps token names to integer codes, starting with TOK_YYERRCODE at 256 and ending with TOK_ZONE
 * at 779. Each code is a public static int of an internal class, so other code in the assembly
 * refers to a token by name and compares plain integers. Most codes rise by one in declaration
 * order. However, some names share a code, a few values inside the range are skipped, and some
 * lines sit out of numeric order. As a result, the position of a line is no reliable guide to its
 * value, and each value has to be read from its own line.
 */
namespace BlackbirdDsl
{
    internal static class Keys
    {
	/// <summary>
	/// At 256, TOK_YYERRCODE holds the lowest value in the table, and every other field is greater.
	/// An integer below 256 therefore never equals any field here, and comparing it against this
	/// table always fails.
	/// </summary>
	public static int TOK_YYERRCODE = 256;
	/// <summary>
	/// Nothing derives a code from its position. Each number is written out by hand, so a new field
	/// needs a value chosen so it does not collide with an existing one unless a shared code is
	/// intended. Because the fields are not const, they cannot be used as switch case labels, and
	/// tests against them are ordinary equality checks at run time.
	/// </summary>
	public static int TOK_ACTIVE = 257;
	public static int TOK_ADD = 258;
	public static int TOK_AFTER = 259;
	public static int TOK_ALL = 260;
	public static int TOK_ALTER = 261;
	public static int TOK_AND = 262;
	public static int TOK_ANY = 263;
	public static int TOK_AS = 264;
	/// <summary>
	/// TOK_ASC and TOK_ASCENDING both hold 265, so a token compared against either name gives the
	/// same answer. A lookup from 265 back to a name cannot tell which spelling was meant. TOK_AT
	/// then continues at 266 rather than skipping a value for the alias.
	/// </summary>
	public static int TOK_ASC = 265;
	public static int TOK_ASCENDING = 265;
	public static int TOK_AT = 266;
	public static int TOK_AVG = 267;
	public static int TOK_AUTO = 268;
	public static int TOK_BEFORE = 269;
	public static int TOK_BEGIN = 270;
	public static int TOK_BETWEEN = 271;
	public static int TOK_BLOB = 272;
	public static int TOK_BY = 273;
	public static int TOK_CAST = 274;
	public static int TOK_CHARACTER = 275;
	public static int TOK_CHECK = 276;
	public static int TOK_COLLATE = 277;
	public static int TOK_COMMIT = 278;
	public static int TOK_COMMITTED = 279;
	public static int TOK_COMPUTED = 280;
	public static int TOK_CONCATENATE = 281;
	public static int TOK_CONDITIONAL = 282;
	public static int TOK_CONSTRAINT = 283;
	public static int TOK_CONTAINING = 284;
	public static int TOK_COUNT = 285;
	public static int TOK_CREATE = 286;
	public static int TOK_CSTRING = 287;
	public static int TOK_CURRENT = 288;
	public static int TOK_CURSOR = 289;
	public static int TOK_DATABASE = 290;
	public static int TOK_DATE = 291;
	public static int TOK_DB_KEY = 292;
	public static int TOK_DECIMAL = 293;
	public static int TOK_DECLARE = 294;
	public static int TOK_DEFAULT = 295;
	public static int TOK_DELETE = 296;
	/// <summary>
	/// TOK_DESC and TOK_DESCENDING both hold 297, the same aliasing as the ascending pair. A check
	/// for one name also accepts the other, and TOK_DISTINCT carries on at 298.
	/// </summary>
	public static int TOK_DESC = 297;
	public static int TOK_DESCENDING = 297;
	public static int TOK_DISTINCT = 298;
	public static int TOK_DO = 299;
	public static int TOK_DOMAIN = 300;
	public static int TOK_DROP = 301;
	public static int TOK_ELSE = 302;
	public static int TOK_END = 303;
	public static int TOK_ENTRY_POINT = 304;
	public static int TOK_ESCAPE = 305;
	public static int TOK_EXCEPTION = 306;
	public static int TOK_EXECUTE = 307;
	public static int TOK_EXISTS = 308;
	public static int TOK_EXIT = 309;
	public static int TOK_EXTERNAL = 310;
	public static int TOK_FILTER = 311;
	public static int TOK_FOR = 312;
	public static int TOK_FOREIGN = 313;
	public static int TOK_FROM = 314;
	public static int TOK_FULL = 315;
	public static int TOK_FUNCTION = 316;
	public static int TOK_GDSCODE = 317;
	public static int TOK_GEQ = 318;
	public static int TOK_GENERATOR = 319;
	public static int TOK_GEN_ID = 320;
	public static int TOK_GRANT = 321;
	public static int TOK_GROUP = 322;
	public static int TOK_HAVING = 323;
	public static int TOK_IF = 324;
	public static int TOK_IN = 325;
	public static int TOK_INACTIVE = 326;
	public static int TOK_INNER = 327;
	public static int TOK_INPUT_TYPE = 328;
	public static int TOK_INDEX = 329;
	public static int TOK_INSERT = 330;
	public static int TOK_INTEGER = 331;
	public static int TOK_INTO = 332;
	public static int TOK_IS = 333;
	public static int TOK_ISOLATION = 334;
	public static int TOK_JOIN = 335;
	public static int TOK_KEY = 336;
	public static int TOK_CHAR = 337;
	public static int TOK_DEC = 338;
	public static int TOK_DOUBLE = 339;
	public static int TOK_FILE = 340;
	public static int TOK_FLOAT = 341;
	public static int TOK_INT = 342;
	public static int TOK_LONG = 343;
	public static int TOK_NULL = 344;
	public static int TOK_NUMERIC = 345;
	public static int TOK_UPPER = 346;
	public static int TOK_VALUE = 347;
	public static int TOK_LENGTH = 348;
	public static int TOK_LEFT = 349;
	public static int TOK_LEQ = 350;
	public static int TOK_LEVEL = 351;
	public static int TOK_LIKE = 352;
	public static int TOK_MANUAL = 353;
	public static int TOK_MAXIMUM = 354;
	public static int TOK_MERGE = 355;
	public static int TOK_MINIMUM = 356;
	public static int TOK_MODULE_NAME = 357;
	public static int TOK_NAMES = 358;
	public static int TOK_NATIONAL = 359;
	public static int TOK_NATURAL = 360;
	public static int TOK_NCHAR = 361;
	public static int TOK_NEQ = 362;
	public static int TOK_NO = 363;
	public static int TOK_NOT = 364;
	public static int TOK_NOT_GTR = 365;
	public static int TOK_NOT_LSS = 366;
	public static int TOK_OF = 367;
	public static int TOK_ON = 368;
	public static int TOK_ONLY = 369;
	public static int TOK_OPTION = 370;
	public static int TOK_OR = 371;
	public static int TOK_ORDER = 372;
	public static int TOK_OUTER = 373;
	public static int TOK_OUTPUT_TYPE = 374;
	public static int TOK_OVERFLOW = 375;
	public static int TOK_PAGE = 376;
	public static int TOK_PAGES = 377;
	public static int TOK_PAGE_SIZE = 378;
	public static int TOK_PARAMETER = 379;
	public static int TOK_PASSWORD = 380;
	public static int TOK_PLAN = 381;
	public static int TOK_POSITION = 382;
	public static int TOK_POST_EVENT = 383;
	public static int TOK_PRECISION = 384;
	public static int TOK_PRIMARY = 385;
	public static int TOK_PRIVILEGES = 386;
	public static int TOK_PROCEDURE = 387;
	public static int TOK_PROTECTED = 388;
	public static int TOK_READ = 389;
	public static int TOK_REAL = 390;
	public static int TOK_REFERENCES = 391;
	public static int TOK_RESERVING = 392;
	public static int TOK_RETAIN = 393;
	public static int TOK_RETURNING_VALUES = 394;
	public static int TOK_RETURNS = 395;
	public static int TOK_REVOKE = 396;
	public static int TOK_RIGHT = 397;
	public static int TOK_ROLLBACK = 398;
	public static int TOK_SEGMENT = 399;
	public static int TOK_SELECT = 400;
	public static int TOK_SET = 401;
	public static int TOK_SHADOW = 402;
	public static int TOK_SHARED = 403;
	public static int TOK_SINGULAR = 404;
	public static int TOK_SIZE = 405;
	public static int TOK_SMALLINT = 406;
	public static int TOK_SNAPSHOT = 407;
	public static int TOK_SOME = 408;
	public static int TOK_SORT = 409;
	public static int TOK_SQLCODE = 410;
	public static int TOK_STABILITY = 411;
	/// <summary>
	/// TOK_STARTING and TOK_STARTS share 412, so either name matches the same code. TOK_STATISTICS
	/// resumes at 413, keeping the run one apart after the alias.
	/// </summary>
	public static int TOK_STARTING = 412;
	public static int TOK_STARTS = 412;
	public static int TOK_STATISTICS = 413;
	public static int TOK_SUB_TYPE = 414;
	public static int TOK_SUSPEND = 415;
	public static int TOK_SUM = 416;
	public static int TOK_TABLE = 417;
	public static int TOK_THEN = 418;
	public static int TOK_TO = 419;
	public static int TOK_TRANSACTION = 420;
	public static int TOK_TRIGGER = 421;
	public static int TOK_UNCOMMITTED = 422;
	public static int TOK_UNION = 423;
	public static int TOK_UNIQUE = 424;
	public static int TOK_UPDATE = 425;
	public static int TOK_USER = 426;
	public static int TOK_VALUES = 427;
	public static int TOK_VARCHAR = 428;
	public static int TOK_VARIABLE = 429;
	public static int TOK_VARYING = 430;
	public static int TOK_VERSION = 431;
	public static int TOK_VIEW = 432;
	public static int TOK_WAIT = 433;
	public static int TOK_WHEN = 434;
	public static int TOK_WHERE = 435;
	public static int TOK_WHILE = 436;
	public static int TOK_WITH = 437;
	public static int TOK_WORK = 438;
	public static int TOK_WRITE = 439;
	public static int TOK_FLOAT_NUMBER = 440;
	public static int TOK_SYMBOL = 441;
	public static int TOK_NUMBER = 442;
	public static int TOK_STRING = 443;
	public static int TOK_INTRODUCER = 444;
	public static int TOK_ACTION = 445;
	public static int TOK_ADMIN = 446;
	public static int TOK_CASCADE = 447;
	public static int TOK_FREE_IT = 448;
	public static int TOK_RESTRICT = 449;
	public static int TOK_ROLE = 450;
	public static int TOK_COLUMN = 451;
	public static int TOK_TYPE = 452;
	public static int TOK_EXTRACT = 453;
	public static int TOK_YEAR = 454;
	public static int TOK_MONTH = 455;
	public static int TOK_DAY = 456;
	public static int TOK_HOUR = 457;
	public static int TOK_MINUTE = 458;
	public static int TOK_SECOND = 459;
	public static int TOK_WEEKDAY = 460;
	public static int TOK_YEARDAY = 461;
	public static int TOK_TIME = 462;
	public static int TOK_TIMESTAMP = 463;
	public static int TOK_CURRENT_DATE = 464;
	public static int TOK_CURRENT_TIME = 465;
	public static int TOK_CURRENT_TIMESTAMP = 466;
	public static int TOK_NUMBER64BIT = 467;
	public static int TOK_SCALEDINT = 468;
	/// <summary>
	/// These six lines are out of numeric order: CURRENT_ROLE 470, BREAK 471, DESCRIPTOR 474,
	/// SUBSTRING 472, CURRENT_USER 469, RECREATE 473. Taken together they fill 469 through 474 with
	/// no repeat, and TOK_FIRST resumes at 475. A new field cannot take any of these values without
	/// colliding.
	/// </summary>
	public static int TOK_CURRENT_ROLE = 470;
	public static int TOK_BREAK = 471;
	public static int TOK_DESCRIPTOR = 474;
	public static int TOK_SUBSTRING = 472;
	public static int TOK_CURRENT_USER = 469;
	public static int TOK_RECREATE = 473;
	public static int TOK_FIRST = 475;
	public static int TOK_SKIP = 476;
	public static int TOK_CURRENT_CONNECTION = 477;
	public static int TOK_CURRENT_TRANSACTION = 478;
	public static int TOK_BIGINT = 479;
	public static int TOK_CASE = 480;
	public static int TOK_NULLIF = 481;
	public static int TOK_COALESCE = 482;
	public static int TOK_USING = 483;
	public static int TOK_NULLS = 484;
	public static int TOK_LAST = 485;
	public static int TOK_ROW_COUNT = 486;
	public static int TOK_LOCK = 487;
	public static int TOK_SAVEPOINT = 488;
	public static int TOK_RELEASE = 489;
	public static int TOK_STATEMENT = 490;
	public static int TOK_LEAVE = 491;
	public static int TOK_INSERTING = 492;
	public static int TOK_UPDATING = 493;
	public static int TOK_DELETING = 494;
	public static int TOK_BACKUP = 495;
	public static int TOK_DIFFERENCE = 496;
	public static int TOK_OPEN = 497;
	public static int TOK_CLOSE = 498;
	public static int TOK_FETCH = 499;
	public static int TOK_ROWS = 500;
	public static int TOK_BLOCK = 501;
	public static int TOK_IIF = 502;
	public static int TOK_SCALAR_ARRAY = 503;
	public static int TOK_CROSS = 504;
	public static int TOK_NEXT = 505;
	public static int TOK_SEQUENCE = 506;
	public static int TOK_RESTART = 507;
	public static int TOK_BOTH = 508;
	public static int TOK_COLLATION = 509;
	public static int TOK_COMMENT = 510;
	/// <summary>
	/// No field holds 512. BIT_LENGTH takes 511, then CHAR_LENGTH and CHARACTER_LENGTH both take
	/// 513, so an integer of 512 matches nothing in this table. 512 is one of the free values
	/// inside the range.
	/// </summary>
	public static int TOK_BIT_LENGTH = 511;
	public static int TOK_CHAR_LENGTH = 513;
	public static int TOK_CHARACTER_LENGTH = 513;
	public static int TOK_LEADING = 514;
	public static int TOK_LOWER = 515;
	public static int TOK_OCTET_LENGTH = 516;
	public static int TOK_TRAILING = 517;
	public static int TOK_TRIM = 518;
	public static int TOK_RETURNING = 519;
	public static int TOK_IGNORE = 520;
	public static int TOK_LIMBO = 521;
	public static int TOK_UNDO = 522;
	public static int TOK_REQUESTS = 523;
	public static int TOK_TIMEOUT = 524;
	public static int TOK_ABS = 525;
	public static int TOK_ACCENT = 526;
	public static int TOK_ACOS = 527;
	public static int TOK_ALWAYS = 528;
	public static int TOK_ASCII_CHAR = 529;
	public static int TOK_ASCII_VAL = 530;
	public static int TOK_ASIN = 531;
	public static int TOK_ATAN = 532;
	public static int TOK_ATAN2 = 533;
	public static int TOK_BIN_AND = 534;
	public static int TOK_BIN_OR = 535;
	public static int TOK_BIN_SHL = 536;
	public static int TOK_BIN_SHR = 537;
	/// <summary>
	/// Two alias pairs follow one another: TOK_BIN_XOR and TOK_BIN_OPR_XOR share 538, and TOK_CEIL
	/// and TOK_CEILING share 539. TOK_CONNECT then continues at 540, so each pair uses up only one
	/// code.
	/// </summary>
	public static int TOK_BIN_XOR = 538;
	public static int TOK_BIN_OPR_XOR = 538;
	public static int TOK_CEIL = 539;
	public static int TOK_CEILING = 539;
	public static int TOK_CONNECT = 540;
	public static int TOK_COS = 541;
	public static int TOK_COSH = 542;
	public static int TOK_COT = 543;
	public static int TOK_DATEADD = 544;
	public static int TOK_DATEDIFF = 545;
	public static int TOK_DECODE = 546;
	public static int TOK_DISCONNECT = 547;
	public static int TOK_EXP = 548;
	public static int TOK_FLOOR = 549;
	public static int TOK_GEN_UUID = 550;
	public static int TOK_GENERATED = 551;
	public static int TOK_GLOBAL = 552;
	public static int TOK_HASH = 553;
	public static int TOK_INSENSITIVE = 554;
	public static int TOK_LIST = 555;
	public static int TOK_LN = 556;
	public static int TOK_LOG = 557;
	public static int TOK_LOG10 = 558;
	public static int TOK_LPAD = 559;
	public static int TOK_MATCHED = 560;
	public static int TOK_MATCHING = 561;
	public static int TOK_MAXVALUE = 562;
	public static int TOK_MILLISECOND = 563;
	public static int TOK_MINVALUE = 564;
	public static int TOK_MOD = 565;
	public static int TOK_OVERLAY = 566;
	public static int TOK_PAD = 567;
	public static int TOK_PI = 568;
	public static int TOK_PLACING = 569;
	public static int TOK_POWER = 570;
	public static int TOK_PRESERVE = 571;
	public static int TOK_RAND = 572;
	public static int TOK_RECURSIVE = 573;
	public static int TOK_REPLACE = 574;
	public static int TOK_REVERSE = 575;
	public static int TOK_ROUND = 576;
	public static int TOK_RPAD = 577;
	public static int TOK_SENSITIVE = 578;
	public static int TOK_SIGN = 579;
	public static int TOK_SIN = 580;
	public static int TOK_SINH = 581;
	public static int TOK_SPACE = 582;
	public static int TOK_SQRT = 583;
	public static int TOK_START = 584;
	public static int TOK_TAN = 585;
	public static int TOK_TANH = 586;
	public static int TOK_TEMPORARY = 587;
	/// <summary>
	/// TIMEZONE_HOUR, TIMEZONE_MINUTE and TIMEZONE_NAME hold 764, 765 and 766, even though they are
	/// declared among the codes in the 580s. They fill the space between TOK_TIES at 763 and
	/// TOK_TOTALORDER at 767. TOK_TRUNC on the next line picks up at 588, right after TOK_TEMPORARY
	/// at 587.
	/// </summary>
	public static int TOK_TIMEZONE_HOUR = 764;
	public static int TOK_TIMEZONE_MINUTE = 765;
	public static int TOK_TIMEZONE_NAME = 766;
	public static int TOK_TRUNC = 588;
	public static int TOK_WEEK = 589;
	public static int TOK_AUTONOMOUS = 590;
	public static int TOK_CHAR_TO_UUID = 591;
	public static int TOK_FIRSTNAME = 592;
	public static int TOK_GRANTED = 593;
	public static int TOK_LASTNAME = 594;
	public static int TOK_MIDDLENAME = 595;
	public static int TOK_MAPPING = 596;
	public static int TOK_OS_NAME = 597;
	public static int TOK_SIMILAR = 598;
	public static int TOK_UUID_TO_CHAR = 599;
	public static int TOK_CALLER = 600;
	public static int TOK_COMMON = 601;
	public static int TOK_DATA = 602;
	public static int TOK_SOURCE = 603;
	public static int TOK_TWO_PHASE = 604;
	public static int TOK_BIND_PARAM = 605;
	/// <summary>
	/// TOK_BIN_NOT and TOK_BIN_OPR_COMPLEMENT share 606, the last alias pair in the table. TOK_BODY
	/// resumes at 607.
	/// </summary>
	public static int TOK_BIN_NOT = 606;
	public static int TOK_BIN_OPR_COMPLEMENT = 606;
	public static int TOK_BODY = 607;
	public static int TOK_CONTINUE = 608;
	public static int TOK_DDL = 609;
	public static int TOK_DECRYPT = 610;
	public static int TOK_ENCRYPT = 611;
	public static int TOK_ENGINE = 612;
	public static int TOK_NAME = 613;
	public static int TOK_OVER = 614;
	public static int TOK_PACKAGE = 615;
	public static int TOK_PARTITION = 616;
	public static int TOK_RDB_GET_CONTEXT = 617;
	public static int TOK_RDB_SET_CONTEXT = 618;
	public static int TOK_SCROLL = 619;
	public static int TOK_PRIOR = 620;
	public static int TOK_ABSOLUTE = 621;
	public static int TOK_RELATIVE = 622;
	public static int TOK_ACOSH = 623;
	public static int TOK_ASINH = 624;
	public static int TOK_ATANH = 625;
	public static int TOK_RETURN = 626;
	public static int TOK_DETERMINISTIC = 627;
	public static int TOK_IDENTITY = 628;
	public static int TOK_DENSE_RANK = 629;
	public static int TOK_FIRST_VALUE = 630;
	public static int TOK_NTH_VALUE = 631;
	public static int TOK_LAST_VALUE = 632;
	public static int TOK_LAG = 633;
	public static int TOK_LEAD = 634;
	public static int TOK_RANK = 635;
	public static int TOK_ROW_NUMBER = 636;
	public static int TOK_SQLSTATE = 637;
	public static int TOK_BOOLEAN = 638;
	public static int TOK_FALSE = 639;
	public static int TOK_TRUE = 640;
	public static int TOK_UNKNOWN = 641;
	public static int TOK_USAGE = 642;
	public static int TOK_RDB_RECORD_VERSION = 643;
	public static int TOK_LINGER = 644;
	public static int TOK_TAGS = 645;
	public static int TOK_UMINUS = 646;
	public static int TOK_UPLUS = 647;
	public static int TOK_DECIMAL_NUMBER = 648;
	public static int TOK_LIMIT64_NUMBER = 649;
	public static int TOK_LIMIT64_INT = 650;
	public static int TOK_NUM126 = 651;
	public static int TOK_NUMBER32BIT = 652;
	public static int TOK_BASE64_DECODE = 653;
	public static int TOK_BASE64_ENCODE = 654;
	/// <summary>
	/// The four lines starting here hold 655 through 658, one apart. Each name is a distinct code,
	/// and they are referred to exactly as spelled.
	/// </summary>
	public static int TOK_BIN_COMPLEMENT_GTR = 655;
	public static int TOK_BIN_COMPLIMENT_LSS = 656;
	public static int TOK_BIN_XOR_GTR = 657;
	public static int TOK_BIN_XOR_LSS = 658;
	public static int TOK_BINARY = 659;
	public static int TOK_BIND = 660;
	public static int TOK_BLOB_APPEND = 661;
	public static int TOK_CLEAR = 662;
	public static int TOK_COMMA = 663;
	public static int TOK_COMPARE_DECFLOAT = 664;
	public static int TOK_CONNECTIONS = 665;
	public static int TOK_CONSISTENCY = 666;
	public static int TOK_CORR = 667;
	public static int TOK_COUNTER = 668;
	public static int TOK_COVAR_POP = 669;
	public static int TOK_COVAR_SAMP = 670;
	public static int TOK_CRYPT_HASH = 671;
	public static int TOK_CTR_BIG_ENDIAN = 672;
	public static int TOK_CTR_LENGTH = 673;
	public static int TOK_CTR_LITTLE_ENDIAN = 674;
	public static int TOK_CUME_DIST = 675;
	public static int TOK_DEBUG = 676;
	public static int TOK_DECFLOAT = 677;
	public static int TOK_DEFINER = 678;
	public static int TOK_DISABLE = 679;
	public static int TOK_ENABLE = 680;
	public static int TOK_EXCESS = 681;
	public static int TOK_EXCLUDE = 682;
	public static int TOK_EXTENDED = 683;
	public static int TOK_FIRST_DAY = 684;
	public static int TOK_FOLLOWING = 685;
	public static int TOK_HEX_DECODE = 686;
	public static int TOK_HEX_ENCODE = 687;
	/// <summary>
	/// No field holds 689: TOK_IDLE takes 688 and TOK_INCLUDE takes 690. An integer of 689
	/// therefore matches nothing here, making it the second free value inside the range after 512.
	/// </summary>
	public static int TOK_IDLE = 688;
	public static int TOK_INCLUDE = 690;
	public static int TOK_INCREMENT = 691;
	public static int TOK_INT128 = 692;
	public static int TOK_INVOKER = 693;
	public static int TOK_IV = 694;
	public static int TOK_LAST_DAY = 695;
	public static int TOK_LATERAL = 696;
	public static int TOK_LEGACY = 697;
	public static int TOK_LIFETIME = 698;
	public static int TOK_LOCAL = 699;
	public static int TOK_LOCALTIME = 700;
	public static int TOK_LOCALTIMESTAMP = 701;
	public static int TOK_LOCKED = 702;
	public static int TOK_LPARAM = 703;
	public static int TOK_MAKE_DBKEY = 704;
	public static int TOK_MESSAGE = 705;
	public static int TOK_MODE = 706;
	public static int TOK_NATIVE = 707;
	public static int TOK_NOT_GTR_LSS = 708;
	public static int TOK_NORMALIZE_DECFLOAT = 709;
	public static int TOK_NTILE = 710;
	public static int TOK_OFFSET = 711;
	public static int TOK_OLDEST = 712;
	public static int TOK_OPR_EQ = 713;
	public static int TOK_OPR_GTR = 714;
	public static int TOK_OPR_LSS = 715;
	public static int TOK_OTHERS = 716;
	public static int TOK_OVERRIDING = 717;
	public static int TOK_PAREN_CLOSE = 718;
	public static int TOK_PAREN_OPEN = 719;
	public static int TOK_PERCENT_RANK = 720;
	public static int TOK_PKCS_1_5 = 721;
	public static int TOK_PLUGIN = 722;
	public static int TOK_POOL = 723;
	public static int TOK_PRECEDING = 724;
	public static int TOK_PRIVILEGE = 725;
	public static int TOK_PUBLICATION = 726;
	public static int TOK_QUANTIZE = 727;
	public static int TOK_RANGE = 728;
	public static int TOK_RDB_ERROR = 729;
	public static int TOK_RDB_GET_TRANSACTION_CN = 730;
	public static int TOK_RDB_ROLE_IN_USE = 731;
	public static int TOK_RDB_SYSTEM_PRIVILEGE = 732;
	public static int TOK_REGR_AVGX = 733;
	public static int TOK_REGR_AVGY = 734;
	public static int TOK_REGR_COUNT = 735;
	public static int TOK_REGR_INTERCEPT = 736;
	public static int TOK_REGR_R2 = 737;
	public static int TOK_REGR_SLOPE = 738;
	public static int TOK_REGR_SXX = 739;
	public static int TOK_REGR_SXY = 740;
	/// <summary>
	/// No field holds 742: TOK_REGR_SYY takes 741 and TOK_RESET takes 743. This is the third free
	/// value inside the range, alongside 512 and 689.
	/// </summary>
	public static int TOK_REGR_SYY = 741;
	public static int TOK_RESET = 743;
	public static int TOK_RESETTING = 744;
	public static int TOK_ROW = 745;
	public static int TOK_RSA_DECRYPT = 746;
	public static int TOK_RSA_ENCRYPT = 747;
	public static int TOK_RSA_PRIVATE = 748;
	public static int TOK_RSA_PUBLIC = 749;
	public static int TOK_RSA_SIGN_HASH = 750;
	public static int TOK_RSA_VERIFY_HASH = 751;
	public static int TOK_SALT_LENGTH = 752;
	public static int TOK_SCHEMA = 753;
	public static int TOK_SECURITY = 754;
	public static int TOK_SERVERWIDE = 755;
	public static int TOK_SESSION = 756;
	public static int TOK_SIGNATURE = 757;
	public static int TOK_SQL = 758;
	public static int TOK_STDDEV_POP = 759;
	public static int TOK_STDDEV_SAMP = 760;
	public static int TOK_SYSTEM = 761;
	public static int TOK_TARGET = 762;
	public static int TOK_TIES = 763;
	/// <summary>
	/// TOK_TOTALORDER at 767 picks up after the three timezone fields declared higher up. From here
	/// to the end the codes rise by one with no gaps or aliases, ending at TOK_ZONE.
	/// </summary>
	public static int TOK_TOTALORDER = 767;
	public static int TOK_TRAPS = 768;
	public static int TOK_TRUSTED = 769;
	public static int TOK_UNBOUNDED = 770;
	public static int TOK_UNICODE_CHAR = 771;
	public static int TOK_UNICODE_VAL = 772;
	public static int TOK_VAR_POP = 773;
	public static int TOK_VAR_SAMP = 774;
	public static int TOK_VARBINARY = 775;
	public static int TOK_VOID = 776;
	public static int TOK_WINDOW = 777;
	public static int TOK_WITHOUT = 778;
	/// <summary>
	/// At 779, TOK_ZONE holds the highest value in the table. The smallest integer above the whole
	/// table is 780, while 512, 689 and 742 are the only unused values between 256 and 779.
	/// </summary>
	public static int TOK_ZONE = 779;
    }
}
