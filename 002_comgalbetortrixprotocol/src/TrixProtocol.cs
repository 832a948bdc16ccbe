#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.galbetor.trix.protocol
{

  /// <summary>
  /// Every property is an independent optional protobuf field, so one decoded instance may hold any
  /// combination of them; the class itself doesn't limit it to one set at a time. [Serializable]
  /// also permits .NET runtime serialization of the private fields, which is separate from the
  /// protobuf path chosen by ProtoContract.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Container")]
  public class Container : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields read from the wire whose numbers this class doesn't declare, for example a
    /// field 50 from a peer with a larger schema, so they are written out again when this object is
    /// serialized. It stays null until protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Backing field for field 1. It starts false and stays false after decoding any message that
    /// omits field 1.
    /// </summary>
    private bool _inMaintenance = (bool)default;
    /// <summary>
    /// There is one backing field per payload kind, in the same order as field numbers 2 to 49
    /// below. Each starts at its type's default, and a decoded Container keeps that default for any
    /// payload absent from the bytes.
    /// </summary>
    private Empty _emptyMsg = default;
    private GeneralError _generalerrorMsg = default;
    private Auth _authMsg = default;
    private LoginSuccess _loginsuccessMsg = default;
    private LoginFail _loginfailMsg = default;
    private PlayNow _playnowMsg = default;
    private TableOpened _tableopenedMsg = default;
    private TableClosed _tableclosedMsg = default;
    private KickoutSpectators _kickoutspectatorsMsg = default;
    private JoinedTable _joinedtableMsg = default;
    private PlayerJoinedTable _playerjoinedtableMsg = default;
    private PlayerLeftTable _playerlefttableMsg = default;
    private CollectedBlind _collectedblindMsg = default;
    private GameStarted _gamestartedMsg = default;
    private RoundStarted _roundstartedMsg = default;
    private CardsDealt _cardsdealtMsg = default;
    private TurnStarted _turnstartedMsg = default;
    private PlayerWantsPlayCard _playerwantsplaycardMsg = default;
    private PlayerWantJoinTableId _playerwantjointableidMsg = default;
    private PlayerPlayedCard _playerplayedcardMsg = default;
    private TurnEnded _turnendedMsg = default;
    private RoundEnded _roundendedMsg = default;
    private FinalWins _finalwinsMsg = default;
    private ChatMsg _chatmsgMsg = default;
    private PlayerWantToSit _playerwanttositMsg = default;
    private SitdownError _sitdownerrorMsg = default;
    private PlayerWantToStand _playerwanttostandMsg = default;
    private UserGainedExperience _usergainedexperienceMsg = default;
    private UserSteppedALevel _usersteppedalevelMsg = default;
    private PrepareForNewGame _preparefornewgameMsg = default;
    private StartDoubling _startdoublingMsg = default;
    private EndDoubling _enddoublingMsg = default;
    private UserWantsToDouble _userwantstodoubleMsg = default;
    private UserDoubled _userdoubledMsg = default;
    private GameTypeSelected _gametypeselectedMsg = default;
    private GamblingRoundStarted _gamblingroundstartedMsg = default;
    private GamblingTurnStarted _gamblingturnstartedMsg = default;
    private GamblingTurnEnded _gamblingturnendedMsg = default;
    private GamblingRoundEnded _gamblingroundendedMsg = default;
    private StartPlaying _startplayingMsg = default;
    private PlayerWantsBid _playerwantsbidMsg = default;
    private PlayerPlacedBid _playerplacedbidMsg = default;
    private GameEnded _gameendedMsg = default;
    private PlayNextTutorial _playnexttutorialMsg = default;
    private LeaveTable _leavetableMsg = default;
    private QueryTables _querytablesMsg = default;
    private AvailableTables _availabletablesMsg = default;
    private FinalTotalWinnersMsg _finaltotalwinnersmsgMsg = default;

    /// <summary>
    /// Field 1 is the only scalar in the envelope. Because DefaultValue is false, protobuf-net
    /// doesn't write it when false, so a receiver can't tell an explicit false from an absent flag;
    /// both read back as false. It can travel alongside any payload field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool inMaintenance { get => _inMaintenance; set => _inMaintenance = value; }

    /// <summary>
    /// From here on each payload takes the next field number, 2 through 49, without gaps. Only the
    /// number goes on the wire, so renaming a property or its Name leaves the binary bytes
    /// unchanged. Renumbering breaks decoding against any peer still using the old numbers.
    /// DataFormat.Default writes each nested message length-prefixed rather than as a group.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"emptyMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(Empty))]
    public Empty emptyMsg { get => _emptyMsg; set => _emptyMsg = value; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"generalerrorMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(GeneralError))]
    public GeneralError generalerrorMsg { get => _generalerrorMsg; set => _generalerrorMsg = value; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"authMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(Auth))]
    public Auth authMsg { get => _authMsg; set => _authMsg = value; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"loginsuccessMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(LoginSuccess))]
    public LoginSuccess loginsuccessMsg { get => _loginsuccessMsg; set => _loginsuccessMsg = value; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"loginfailMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(LoginFail))]
    public LoginFail loginfailMsg { get => _loginfailMsg; set => _loginfailMsg = value; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"playnowMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayNow))]
    public PlayNow playnowMsg { get => _playnowMsg; set => _playnowMsg = value; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tableopenedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(TableOpened))]
    public TableOpened tableopenedMsg { get => _tableopenedMsg; set => _tableopenedMsg = value; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tableclosedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(TableClosed))]
    public TableClosed tableclosedMsg { get => _tableclosedMsg; set => _tableclosedMsg = value; }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"kickoutspectatorsMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(KickoutSpectators))]
    public KickoutSpectators kickoutspectatorsMsg { get => _kickoutspectatorsMsg; set => _kickoutspectatorsMsg = value; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"joinedtableMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(JoinedTable))]
    public JoinedTable joinedtableMsg { get => _joinedtableMsg; set => _joinedtableMsg = value; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"playerjoinedtableMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerJoinedTable))]
    public PlayerJoinedTable playerjoinedtableMsg { get => _playerjoinedtableMsg; set => _playerjoinedtableMsg = value; }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"playerlefttableMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerLeftTable))]
    public PlayerLeftTable playerlefttableMsg { get => _playerlefttableMsg; set => _playerlefttableMsg = value; }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"collectedblindMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(CollectedBlind))]
    public CollectedBlind collectedblindMsg { get => _collectedblindMsg; set => _collectedblindMsg = value; }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"gamestartedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(GameStarted))]
    public GameStarted gamestartedMsg { get => _gamestartedMsg; set => _gamestartedMsg = value; }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"roundstartedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(RoundStarted))]
    public RoundStarted roundstartedMsg { get => _roundstartedMsg; set => _roundstartedMsg = value; }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"cardsdealtMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(CardsDealt))]
    public CardsDealt cardsdealtMsg { get => _cardsdealtMsg; set => _cardsdealtMsg = value; }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"turnstartedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(TurnStarted))]
    public TurnStarted turnstartedMsg { get => _turnstartedMsg; set => _turnstartedMsg = value; }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"playerwantsplaycardMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerWantsPlayCard))]
    public PlayerWantsPlayCard playerwantsplaycardMsg { get => _playerwantsplaycardMsg; set => _playerwantsplaycardMsg = value; }

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"playerwantjointableidMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerWantJoinTableId))]
    public PlayerWantJoinTableId playerwantjointableidMsg { get => _playerwantjointableidMsg; set => _playerwantjointableidMsg = value; }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"playerplayedcardMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerPlayedCard))]
    public PlayerPlayedCard playerplayedcardMsg { get => _playerplayedcardMsg; set => _playerplayedcardMsg = value; }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"turnendedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(TurnEnded))]
    public TurnEnded turnendedMsg { get => _turnendedMsg; set => _turnendedMsg = value; }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"roundendedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(RoundEnded))]
    public RoundEnded roundendedMsg { get => _roundendedMsg; set => _roundendedMsg = value; }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"finalwinsMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(FinalWins))]
    public FinalWins finalwinsMsg { get => _finalwinsMsg; set => _finalwinsMsg = value; }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"chatmsgMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ChatMsg))]
    public ChatMsg chatmsgMsg { get => _chatmsgMsg; set => _chatmsgMsg = value; }

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"playerwanttositMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerWantToSit))]
    public PlayerWantToSit playerwanttositMsg { get => _playerwanttositMsg; set => _playerwanttositMsg = value; }

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"sitdownerrorMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(SitdownError))]
    public SitdownError sitdownerrorMsg { get => _sitdownerrorMsg; set => _sitdownerrorMsg = value; }

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"playerwanttostandMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerWantToStand))]
    public PlayerWantToStand playerwanttostandMsg { get => _playerwanttostandMsg; set => _playerwanttostandMsg = value; }

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"usergainedexperienceMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(UserGainedExperience))]
    public UserGainedExperience usergainedexperienceMsg { get => _usergainedexperienceMsg; set => _usergainedexperienceMsg = value; }

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"usersteppedalevelMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(UserSteppedALevel))]
    public UserSteppedALevel usersteppedalevelMsg { get => _usersteppedalevelMsg; set => _usersteppedalevelMsg = value; }

    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"preparefornewgameMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PrepareForNewGame))]
    public PrepareForNewGame preparefornewgameMsg { get => _preparefornewgameMsg; set => _preparefornewgameMsg = value; }

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"startdoublingMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(StartDoubling))]
    public StartDoubling startdoublingMsg { get => _startdoublingMsg; set => _startdoublingMsg = value; }

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"enddoublingMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(EndDoubling))]
    public EndDoubling enddoublingMsg { get => _enddoublingMsg; set => _enddoublingMsg = value; }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"userwantstodoubleMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(UserWantsToDouble))]
    public UserWantsToDouble userwantstodoubleMsg { get => _userwantstodoubleMsg; set => _userwantstodoubleMsg = value; }

    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"userdoubledMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(UserDoubled))]
    public UserDoubled userdoubledMsg { get => _userdoubledMsg; set => _userdoubledMsg = value; }

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"gametypeselectedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(GameTypeSelected))]
    public GameTypeSelected gametypeselectedMsg { get => _gametypeselectedMsg; set => _gametypeselectedMsg = value; }

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"gamblingroundstartedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(GamblingRoundStarted))]
    public GamblingRoundStarted gamblingroundstartedMsg { get => _gamblingroundstartedMsg; set => _gamblingroundstartedMsg = value; }

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"gamblingturnstartedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(GamblingTurnStarted))]
    public GamblingTurnStarted gamblingturnstartedMsg { get => _gamblingturnstartedMsg; set => _gamblingturnstartedMsg = value; }

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"gamblingturnendedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(GamblingTurnEnded))]
    public GamblingTurnEnded gamblingturnendedMsg { get => _gamblingturnendedMsg; set => _gamblingturnendedMsg = value; }

    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"gamblingroundendedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(GamblingRoundEnded))]
    public GamblingRoundEnded gamblingroundendedMsg { get => _gamblingroundendedMsg; set => _gamblingroundendedMsg = value; }

    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"startplayingMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(StartPlaying))]
    public StartPlaying startplayingMsg { get => _startplayingMsg; set => _startplayingMsg = value; }

    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"playerwantsbidMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerWantsBid))]
    public PlayerWantsBid playerwantsbidMsg { get => _playerwantsbidMsg; set => _playerwantsbidMsg = value; }

    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"playerplacedbidMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerPlacedBid))]
    public PlayerPlacedBid playerplacedbidMsg { get => _playerplacedbidMsg; set => _playerplacedbidMsg = value; }

    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"gameendedMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(GameEnded))]
    public GameEnded gameendedMsg { get => _gameendedMsg; set => _gameendedMsg = value; }

    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"playnexttutorialMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayNextTutorial))]
    public PlayNextTutorial playnexttutorialMsg { get => _playnexttutorialMsg; set => _playnexttutorialMsg = value; }

    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"leavetableMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(LeaveTable))]
    public LeaveTable leavetableMsg { get => _leavetableMsg; set => _leavetableMsg = value; }

    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"querytablesMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(QueryTables))]
    public QueryTables querytablesMsg { get => _querytablesMsg; set => _querytablesMsg = value; }

    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"availabletablesMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(AvailableTables))]
    public AvailableTables availabletablesMsg { get => _availabletablesMsg; set => _availabletablesMsg = value; }

    /// <summary>
    /// Field 49 is the highest number declared here, so a new payload kind takes 50 or above.
    /// Instances of this class that meet such a field keep it in the extension object instead of
    /// failing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"finaltotalwinnersmsgMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(FinalTotalWinnersMsg))]
    public FinalTotalWinnersMsg finaltotalwinnersmsgMsg { get => _finaltotalwinnersmsgMsg; set => _finaltotalwinnersmsgMsg = value; }
    /// <summary>
    /// protobuf-net calls this explicit IExtensible member while reading and writing. Passing the
    /// field by ref lets the Extensible helper create the store and assign it to extensionObject
    /// the first time it is needed, and return the existing one on later calls. With
    /// createIfMissing false and nothing stored, no store is created.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Neither member is 0, so default(TableType), the value an unset C# field of this type holds, is
  /// the unnamed value 0 rather than COMPLEX or BALOOT. Code that switches on this enum can't treat
  /// the default as either member.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"TableType")]
  public enum TableType
  {
    
    /// <summary>
    /// The attribute's Value repeats the member's C# value, here and in every enum below. Keep the
    /// two equal when editing so the name and the number agree.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"COMPLEX", Value=1)]
    COMPLEX = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BALOOT", Value=2)]
    BALOOT = 2
  }

  /// <summary>
  /// USER_REQUEST is 0, which makes it the C# default for this enum. The other reasons follow as 1
  /// to 6 in declaration order.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LeaveTableReasons")]
  public enum LeaveTableReasons
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"USER_REQUEST", Value=0)]
    USER_REQUEST = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_CHIPS_REMAINING", Value=1)]
    NOT_ENOUGH_CHIPS_REMAINING = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"NO_RESPONCE", Value=2)]
    NO_RESPONCE = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CONNECTION_LOST", Value=3)]
    CONNECTION_LOST = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BOT_PLAYER", Value=4)]
    BOT_PLAYER = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEALER_EXCEPTION", Value=5)]
    DEALER_EXCEPTION = 5,
    
    /// <summary>
    /// TOURNAMENT_GAME_FINISHED is the highest value, 6. Appending a new reason after it leaves the
    /// existing numbers unchanged for peers.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TOURNAMENT_GAME_FINISHED", Value=6)]
    TOURNAMENT_GAME_FINISHED = 6
  }

  /// <summary>
  /// Each member's number equals the one in its name, so a cast gives the amount directly:
  /// (int)Blinds.BLIND_50000 is 50000. The values jump unevenly, so moving to the next stake means
  /// picking the next declared member, not adding a constant. No member is 0, so default(Blinds) is
  /// unnamed.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Blinds")]
  public enum Blinds
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND_1000", Value=1000)]
    BLIND_1000 = 1000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND_10000", Value=10000)]
    BLIND_10000 = 10000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND_50000", Value=50000)]
    BLIND_50000 = 50000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND_100000", Value=100000)]
    BLIND_100000 = 100000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND_500000", Value=500000)]
    BLIND_500000 = 500000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND_1000000", Value=1000000)]
    BLIND_1000000 = 1000000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND_5000000", Value=5000000)]
    BLIND_5000000 = 5000000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND_10000000", Value=10000000)]
    BLIND_10000000 = 10000000,
    
    /// <summary>
    /// The largest value, 50,000,000, is below the int limit of 2,147,483,647, so casting any
    /// single member to int fits. Adding 43 of these largest values together exceeds that limit.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND_50000000", Value=50000000)]
    BLIND_50000000 = 50000000
  }

  /// <summary>
  /// IDLE is 0 and therefore the default. The remaining states are numbered 1 to 3 in declaration
  /// order, so comparing casts orders them as declared.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"TableState")]
  public enum TableState
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"IDLE", Value=0)]
    IDLE = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"GAMBLING", Value=1)]
    GAMBLING = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYING", Value=2)]
    PLAYING = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RESULTS", Value=3)]
    RESULTS = 3
  }

  /// <summary>
  /// Every member is negative, from -1 down to -7, and none is 0, so default(SitdownFailType) is
  /// unnamed. Protobuf encodes a negative enum value as a 10-byte varint, against 1 byte for small
  /// non-negative values, so each of these takes ten bytes when sent.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SitdownFailType")]
  public enum SitdownFailType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"TABLE_FULL", Value=-1)]
    TABLE_FULL = -1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"SEAT_TAKEN", Value=-2)]
    SEAT_TAKEN = -2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_CHIPS", Value=-3)]
    NOT_ENOUGH_CHIPS = -3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_SEATED", Value=-4)]
    ALREADY_SEATED = -4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"TOURNAMENT_TABLE", Value=-5)]
    TOURNAMENT_TABLE = -5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_EXPERIENCE", Value=-6)]
    NOT_ENOUGH_EXPERIENCE = -6,
    
    /// <summary>
    /// TUTORIAL_ALREADY_PLAYED is the last member, at -7. A new reason continuing the pattern would
    /// be -8, which leaves the existing numbers in place.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL_ALREADY_PLAYED", Value=-7)]
    TUTORIAL_ALREADY_PLAYED = -7
  }

  /// <summary>
  /// ALL is 0, which makes it the C# default for this enum. VIP and NORMAL are 1 and 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"QueryTableType")]
  public enum QueryTableType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"ALL", Value=0)]
    ALL = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"VIP", Value=1)]
    VIP = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=2)]
    NORMAL = 2
  }

  /// <summary>
  /// TRIX is 0 and the C# default. The four HOKOM members take the consecutive values 3 to 6, so
  /// (int)value &gt;= 3 selects exactly them; for example, (int)GameType.HOKOMH is 5.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GameType")]
  public enum GameType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"TRIX", Value=0)]
    TRIX = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"COM", Value=1)]
    COM = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"SUN", Value=2)]
    SUN = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"HOKOMC", Value=3)]
    HOKOMC = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"HOKOMD", Value=4)]
    HOKOMD = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"HOKOMH", Value=5)]
    HOKOMH = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"HOKOMS", Value=6)]
    HOKOMS = 6
  }

  /// <summary>
  /// CHECK is 0, so a bid whose type field is missing decodes as CHECK rather than failing.
  /// BLIND and TOTAL come after the wire values: the client shows a blind and a payout with them,
  /// and they are never sent.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"BidType")]
  public enum BidType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"CHECK", Value=0)]
    CHECK = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RAISE", Value=1)]
    RAISE = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FOLD", Value=2)]
    FOLD = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CALL", Value=3)]
    CALL = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIN", Value=4)]
    ALLIN = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLIND", Value=5)]
    BLIND = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"TOTAL", Value=6)]
    TOTAL = 6
  }

  /// <summary>
  /// The values run from TWO at 2 to ACE at 14, thirteen members with no gaps, so a cast gives the
  /// number in the member's name, with ACE above KING. For example, (int)Figure.KING -
  /// (int)Figure.TEN is 3, and comparing casts orders any two figures. No member is 0 or 1, so
  /// default(Figure) is an unnamed 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Figure")]
  public enum Figure
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"TWO", Value=2)]
    TWO = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"THREE", Value=3)]
    THREE = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FOUR", Value=4)]
    FOUR = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FIVE", Value=5)]
    FIVE = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"SIX", Value=6)]
    SIX = 6,
    
    [global::ProtoBuf.ProtoEnum(Name=@"SEVEN", Value=7)]
    SEVEN = 7,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EIGHT", Value=8)]
    EIGHT = 8,
    
    [global::ProtoBuf.ProtoEnum(Name=@"NINE", Value=9)]
    NINE = 9,
    
    [global::ProtoBuf.ProtoEnum(Name=@"TEN", Value=10)]
    TEN = 10,
    
    /// <summary>
    /// JACK, QUEEN and KING continue the run at 11, 12 and 13, straight after TEN, so they sort
    /// above every numbered figure.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"JACK", Value=11)]
    JACK = 11,
    
    [global::ProtoBuf.ProtoEnum(Name=@"QUEEN", Value=12)]
    QUEEN = 12,
    
    [global::ProtoBuf.ProtoEnum(Name=@"KING", Value=13)]
    KING = 13,
    
    /// <summary>
    /// ACE takes 14, the top of the run, rather than 1. A cast therefore places it above KING, and
    /// no member has the value 1.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ACE", Value=14)]
    ACE = 14
  }

  /// <summary>
  /// Four suits numbered 0 to 3, with HEARTS as the default. Combined with the thirteen Figure
  /// members, this gives 52 distinct suit-and-figure pairs.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Suit")]
  public enum Suit
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"HEARTS", Value=0)]
    HEARTS = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DIAMONDS", Value=1)]
    DIAMONDS = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"SPADES", Value=2)]
    SPADES = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CLUBS", Value=3)]
    CLUBS = 3
  }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
