CREATE TABLE Opzioni (
    Versione                    INTEGER,
    IdDatabase                  INTEGER,
    CodDatabase                 TEXT,
    Username                    TEXT,
    Pwd                         TEXT,
    Service                     TEXT,
    SSL                         INTEGER NOT NULL DEFAULT 0,
    IdAnaPers                   INTEGER,
    CodiceAP                    TEXT,
    NomeEst                     TEXT,
    LstIdStruttur               TEXT,
    DataOraUltAcc               TEXT,
    DataOraSync                 TEXT NOT NULL DEFAULT '',
    MagIds                      TEXT DEFAULT '',
    MagCods                     TEXT DEFAULT '',
    IdEnteRichiedente           INTEGER DEFAULT -1,
    AppId                       TEXT NOT NULL DEFAULT '',
    TenantId                    TEXT NOT NULL DEFAULT '',
    LogWithAzure                INTEGER NOT NULL DEFAULT 0,
    F_RilevazService            INTEGER NOT NULL DEFAULT 0,
    TelegramId                  TEXT,
    TelegramUsername            TEXT,
    CanSeeNewMan                INTEGER NOT NULL DEFAULT 1,
    CanCreate                   INTEGER NOT NULL DEFAULT 1,
    CanConfirm                  INTEGER NOT NULL DEFAULT 1,
    CanOpen                     INTEGER NOT NULL DEFAULT 1,
    CanEdit                     INTEGER NOT NULL DEFAULT 1,
    CanEditConf                 INTEGER NOT NULL DEFAULT 1,
    CanEditApe                  INTEGER NOT NULL DEFAULT 1,
    CanClose                    INTEGER NOT NULL DEFAULT 1,
    CanReadElem                 INTEGER NOT NULL DEFAULT 1,
    MIGIM                       INTEGER NOT NULL DEFAULT 0,
    MIGWASTE                    INTEGER NOT NULL DEFAULT 0,
    MIGRCM                      INTEGER NOT NULL DEFAULT 0,
    LavListObb                  INTEGER NOT NULL DEFAULT 0,
    RicamListObb                INTEGER NOT NULL DEFAULT 0,
    LavConsObb                  INTEGER NOT NULL DEFAULT 0,
    RicamConsObb                INTEGER NOT NULL DEFAULT 0,
    AskFermo                    INTEGER NOT NULL DEFAULT 0,
    BarCodeInApe                INTEGER NOT NULL DEFAULT 0,
    BarCodeInCons               INTEGER NOT NULL DEFAULT 0,
    CanSignApertura             INTEGER NOT NULL DEFAULT 0,
    CanSignConsuntivazione      INTEGER NOT NULL DEFAULT 0,
    CanSignSospensione          INTEGER NOT NULL DEFAULT 0,
    RequiredSignApertura        INTEGER NOT NULL DEFAULT 0,
    RequiredSignConsuntivazione INTEGER NOT NULL DEFAULT 0,
    RequiredSignSospensione     INTEGER NOT NULL DEFAULT 0,
    TAGRequired                 INTEGER NOT NULL DEFAULT 0,
    CanSignApprovazione         INTEGER NOT NULL DEFAULT 0,
    RequiredSignApprovazione    INTEGER NOT NULL DEFAULT 0,
    ApprovazioneEnabled         INTEGER NOT NULL DEFAULT 0,
    RequiredApprovazione        INTEGER NOT NULL DEFAULT 0,
    CanApprove                  INTEGER NOT NULL DEFAULT 0,
    CanValidate                 INTEGER NOT NULL DEFAULT 0,
    CanSignValidazione          INTEGER NOT NULL DEFAULT 0,
    RequiredSignValidazione     INTEGER NOT NULL DEFAULT 0,
    PriorOblg                   INTEGER DEFAULT 0,
    CanApprovProgr              INTEGER NOT NULL DEFAULT 0,
    CanSignApprovProgr          INTEGER NOT NULL DEFAULT 0,
    RequiredSignApprovProgr     INTEGER NOT NULL DEFAULT 0,
    RequiredNoteRich            INTEGER NOT NULL DEFAULT 1,
    RequiredNoteConf            INTEGER NOT NULL DEFAULT 1
);

CREATE TABLE Firme (Ruolo TEXT);

CREATE TABLE FiltroPers (
    CodElem      TEXT NOT NULL DEFAULT '',
    NumMan       TEXT NOT NULL DEFAULT '',
    Periodo      INTEGER NOT NULL DEFAULT 2,
    AValle       INTEGER NOT NULL DEFAULT 0,
    Assegnamento INTEGER NOT NULL DEFAULT 0,
    Tipologia    TEXT NOT NULL DEFAULT '',
    Stato        TEXT NOT NULL DEFAULT '',
    Data         DATETIME,
    FinoA        INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE GLog (
    Data  TEXT NOT NULL DEFAULT '',
    Testo TEXT NOT NULL DEFAULT '',
    Local INTEGER NOT NULL DEFAULT 1
);

CREATE TABLE Struttur (
    Id          INTEGER,
    Codice      TEXT,
    Descrizione TEXT,
    Nota        TEXT,
    F_Figlio    INTEGER,
    PathId      TEXT,
    CodTipStr   TEXT,
    DescrTipStr TEXT,
    Padre       INTEGER,
    TAG         TEXT NOT NULL DEFAULT '',
    CodUbicazio TEXT NOT NULL DEFAULT '',
    ToSync      INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE RowScTcn (IdStruttur INTEGER, NRiga INTEGER, Label TEXT, Testo TEXT);

CREATE TABLE Priorita (Id INTEGER, Codice TEXT, Descrizione TEXT);

CREATE TABLE Richiede (Id INTEGER, Codice TEXT, Descrizione TEXT);

CREATE TABLE MGuasti  (Id INTEGER, Codice TEXT, Descrizione TEXT);

CREATE TABLE CsGuasti (Id INTEGER, Codice TEXT, Descrizione TEXT);

CREATE TABLE TipOpera (Id INTEGER, Codice TEXT, Descrizione TEXT);

CREATE TABLE Magazzini (Id INTEGER, Codice TEXT);

CREATE TABLE DocLavor (
    IdCodLavor  INTEGER NOT NULL DEFAULT 0,
    Pos         INTEGER NOT NULL DEFAULT 0,
    Descrizione TEXT NOT NULL DEFAULT '',
    FileBinary  TEXT NOT NULL DEFAULT ''
);

CREATE TABLE Registrazioni (
    Tipo         INTEGER NOT NULL,
    Id           INTEGER NOT NULL,
    IdStruttur   INTEGER NOT NULL,
    Codice       TEXT NOT NULL DEFAULT '',
    CodStruttur  TEXT NOT NULL DEFAULT '',
    TAG          TEXT NOT NULL DEFAULT '',
    Data         TEXT NOT NULL DEFAULT '',
    Valore       TEXT NOT NULL DEFAULT '',
    IdContAss    INTEGER NOT NULL DEFAULT -1,
    CodContAss   TEXT NOT NULL DEFAULT '',
    ValoreCont   TEXT NOT NULL DEFAULT '',
    MinVal       REAL DEFAULT NULL,
    MaxVal       REAL DEFAULT NULL,
    DescStruttur TEXT DEFAULT NULL,
    TAGStruttur  TEXT,
    PRIMARY KEY (Tipo, Id, IdStruttur)
);

CREATE TABLE Storico (
    Id                INTEGER,
    RifAlfDoc         TEXT,
    RifNumDoc         INTEGER,
    IdStruttur        INTEGER,
    F_Stato           INTEGER,
    F_TipMan          INTEGER,
    F_TipPrev         INTEGER,
    IdTemplPre        INTEGER,
    CodTemplPre       TEXT,
    DescrTemplPre     TEXT,
    DataRic           TEXT,
    OraRic            INTEGER,
    UidRic            TEXT,
    NomeRic           TEXT,
    NotaRic           TEXT,
    DataConf          TEXT,
    OraConf           INTEGER,
    UidConf           TEXT,
    NomeConf          TEXT,
    NotaConf          TEXT,
    InizioPrev        TEXT,
    OraInizioPrev     INTEGER,
    FinePrev          TEXT,
    OraFinePrev       INTEGER,
    IdPriorita        INTEGER,
    IdEnteRichiedente INTEGER DEFAULT NULL,
    IdCsGuasto        INTEGER,
    IdModoGuas        INTEGER,
    CDataI            TEXT,
    COraI             TEXT,
    CDataF            TEXT,
    COraF             TEXT,
    InizioEff         TEXT,
    OraInizioEff      INTEGER,
    FineEff           TEXT,
    OraFineEff        INTEGER,
    UidAper           TEXT,
    NomeAper          TEXT,
    UidCons           TEXT,
    NomeCons          TEXT,
    NotaCons          TEXT,
    Rilevaz           REAL DEFAULT NULL,
    ValUltRilevaz     REAL DEFAULT NULL,
    DataUltRilevaz    TEXT DEFAULT NULL,
    UMis              TEXT DEFAULT NULL,
    Message           TEXT,
    F_New             INTEGER NOT NULL DEFAULT 0,
    F_Visible         INTEGER NOT NULL DEFAULT 1,
    F_Isp             INTEGER NOT NULL DEFAULT 0,
    F_CheckIsp        INTEGER NOT NULL DEFAULT 0,
    F_Aggrega         INTEGER NOT NULL DEFAULT 0,
    Campione          REAL,
    Completamento     INTEGER,
    F_FermoMEff       INTEGER NOT NULL DEFAULT 0,
    FermoEff          INTEGER,
    F_Sospeso         INTEGER NOT NULL DEFAULT 0,
    F_Approvato       INTEGER NOT NULL DEFAULT 0,
    DataApprov        DATETIME,
    NoteApprov        TEXT,
    F_Validazione     INTEGER NOT NULL DEFAULT 0,
    F_Validato        INTEGER NOT NULL DEFAULT 0,
    DataValidazione   DATETIME,
    NoteValidazione   TEXT,
    UserValidatore    TEXT,
    F_ProgDaApprovare INTEGER NOT NULL DEFAULT 0,
    F_ProgApprovata   INTEGER NOT NULL DEFAULT 0,
    DataApprovProgr   DATETIME,
    NoteApprovProgr   TEXT,
    UserApprovProgr   TEXT
);

CREATE UNIQUE INDEX IF NOT EXISTS StoricoIdIndex ON Storico(Id);

CREATE TABLE StoStrut (IdStorico INTEGER, IdStruttur INTEGER, F_Do INTEGER);

CREATE TABLE StoOper (
    Id        INTEGER,
    IdAnaPers INTEGER,
    Matricola TEXT,
    Nome      TEXT,
    Cognome   TEXT,
    CodForni  TEXT,
    DescForni TEXT,
    IdStorico INTEGER,
    Pos       INTEGER,
    TipOper   INTEGER,
    F_Esterno INTEGER,
    OreEff    REAL,
    F_Resp    INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE StoLavor (
    Id          INTEGER,
    IdCodLavor  INTEGER,
    Codice      TEXT,
    Descrizione TEXT,
    Nota        TEXT,
    CommentoEff TEXT,
    F_Do        INTEGER,
    F_TipoDato  INTEGER,
    F_ConsObbl  INTEGER NOT NULL DEFAULT 0,
    Componente  TEXT,
    IdStorico   INTEGER,
    Pos         INTEGER,
    Valore      REAL,
    DataReg     INTEGER,
    OraReg      INTEGER,
    CodUM       TEXT,
    CodMisCont  TEXT,
    IdContAss   INTEGER NOT NULL DEFAULT -1,
    CodContAss  TEXT NOT NULL DEFAULT '',
    ValoreCont  REAL,
    Message     TEXT
);

CREATE TABLE StoRicam (
    Id          INTEGER,
    IdCodRicam  INTEGER,
    Codice      TEXT,
    Descrizione TEXT,
    CodUM       TEXT,
    DescrUM     TEXT,
    CodUbicMag  TEXT,
    DescUbicMag TEXT,
    CodCostr    TEXT,
    NomeCostr   TEXT,
    Pos         INTEGER,
    IdStorico   INTEGER,
    QtaEff      REAL,
    IdMagDef    INTEGER DEFAULT NULL
);

CREATE TABLE StoTipOp (IdTipOp INTEGER, Codice TEXT, Descrizione TEXT, IdStorico INTEGER, Qta INTEGER);

CREATE TABLE StoLav_Ope (IdStorico INTEGER, IdStoLavor INTEGER, IdStoOper INTEGER, IdCodLavor INTEGER);

CREATE TABLE StoLav_Crc (IdStorico INTEGER, IdCodLavor INTEGER, IdCodRicam INTEGER);

CREATE TABLE StoMiCo (
    IdMiCo             INTEGER NOT NULL,
    IdStorico          INTEGER NOT NULL,
    Codice             TEXT NOT NULL,
    Descrizione        TEXT,
    F_Conta            INTEGER NOT NULL DEFAULT 0,
    UMis               TEXT,
    DataReg            DATETIME,
    Valore             REAL,
    IdReg              INTEGER,
    IdContAss          INTEGER,
    CodiceContAss      TEXT,
    DescrizioneContAss TEXT,
    ValoreContAss      REAL,
    UMisContAss        TEXT,
    F_Server           INTEGER DEFAULT 0,
    Message            TEXT
);

CREATE TABLE StoSosp (
    IdStorico INTEGER,
    IdCausaliS TEXT NOT NULL DEFAULT '',
    DataIni   DATETIME,
    DataFin   DATETIME DEFAULT NULL
);

CREATE TABLE StoFirme (IdStorico INTEGER, Ruolo TEXT, Nominativo TEXT, Firma TEXT);

CREATE TABLE StoDoc (
    IdStorico  INTEGER,
    NomeFile   TEXT,
    DescrFile  TEXT,
    FileBinary TEXT,
    Pos        INTEGER,
    Hash       TEXT,
    F_Server   INTEGER NOT NULL DEFAULT 0
);

CREATE UNIQUE INDEX 'StoDoc_IDX' ON 'StoDoc' ('IdStorico','Hash');

CREATE TABLE QtaStoDoc (IdStorico INTEGER, Qta INTEGER);

CREATE TABLE Prelievi (
    IdStorico   INTEGER,
    IdCodRicam  INTEGER,
    CodRicam    TEXT NOT NULL DEFAULT '',
    IdMagazzini INTEGER,
    Qta         REAL DEFAULT NULL
);

CREATE TABLE Resi (IdCodRicam INTEGER, IdStorico INTEGER, IdMagazzinoDa INTEGER, IdMagazzinoA INTEGER, Qta REAL);

CREATE TABLE Movimenti (
    Id       INTEGER PRIMARY KEY,
    TipMov   INTEGER NOT NULL DEFAULT 0,
    Qta      REAL NOT NULL DEFAULT 0,
    CodRicam TEXT NOT NULL DEFAULT '',
    Data     TEXT,
    MagId    INTEGER DEFAULT -1,
    MagCod   TEXT DEFAULT ''
);

CREATE TABLE RdA (Id INTEGER PRIMARY KEY AUTOINCREMENT, IdFornitore INTEGER, IdCodRicam TEXT, Data TEXT, Qta TEXT, Nota TEXT);

CREATE TABLE Carichi (
    Id     INTEGER PRIMARY KEY,
    Data   TEXT NOT NULL DEFAULT '',
    CodCER TEXT NOT NULL DEFAULT '',
    CodDEP TEXT NOT NULL DEFAULT '',
    Qta    REAL NOT NULL DEFAULT 0,
    Note   TEXT NOT NULL DEFAULT ''
);

CREATE TABLE Carichi_CONT (Id INTEGER NOT NULL, IdCarico INTEGER NOT NULL, Qta REAL NOT NULL DEFAULT 0);

CREATE TABLE CER (
    Id          INTEGER NOT NULL,
    Codice      TEXT NOT NULL DEFAULT '',
    Descrizione TEXT NOT NULL DEFAULT '',
    UnitaMis    TEXT NOT NULL DEFAULT '',
    Qta         REAL NOT NULL DEFAULT 0,
    F_Allarme   INTEGER NOT NULL DEFAULT 0,
    QtaRich     INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Ritiri (
    Id         INTEGER NOT NULL,
    F_Stato    INTEGER NOT NULL,
    RifAlfDoc  TEXT NOT NULL DEFAULT '',
    RifNumDoc  TEXT NOT NULL DEFAULT '',
    CodTrasp   TEXT NOT NULL DEFAULT '',
    CodInter   TEXT NOT NULL DEFAULT '',
    CodDest    TEXT NOT NULL DEFAULT '',
    DataEmis   TEXT NOT NULL DEFAULT '',
    DataConf   TEXT NOT NULL DEFAULT '',
    DataProg   TEXT NOT NULL DEFAULT '',
    DataChiu   TEXT NOT NULL DEFAULT '',
    DataInvio  TEXT NOT NULL DEFAULT '',
    DataRitiro TEXT NOT NULL DEFAULT '',
    OraEmis    TEXT NOT NULL DEFAULT '',
    OraConf    TEXT NOT NULL DEFAULT '',
    OraProg    TEXT NOT NULL DEFAULT '',
    OraChiu    TEXT NOT NULL DEFAULT '',
    OraInvio   TEXT NOT NULL DEFAULT '',
    OraRitiro  TEXT NOT NULL DEFAULT '',
    Nota       TEXT NOT NULL DEFAULT ''
);

CREATE TABLE Ritiri_CER (
    IdCer         INTEGER NOT NULL,
    IdRichRitiro  INTEGER NOT NULL,
    CodCer        TEXT NOT NULL DEFAULT '',
    DescCer       TEXT NOT NULL DEFAULT '',
    Qta           REAL NOT NULL DEFAULT 0,
    F_Peso        INTEGER,
    F_Dest        INTEGER,
    NumColli      INTEGER NOT NULL DEFAULT 0,
    NumFormulario TEXT NOT NULL DEFAULT '',
    UnitaMis      TEXT NOT NULL DEFAULT '',
    DataForm      TEXT,
    PesoVer       REAL
);

CREATE TABLE Ritiri_CONT (
    Id           INTEGER NOT NULL,
    IdRichRitiro INTEGER NOT NULL,
    F_Stato      INTEGER NOT NULL,
    Matricola    TEXT NOT NULL DEFAULT '',
    Codice       TEXT NOT NULL DEFAULT '',
    Descrizione  TEXT NOT NULL DEFAULT '',
    UnitaMis     TEXT NOT NULL DEFAULT '',
    Qta          REAL NOT NULL DEFAULT 0
);

CREATE TABLE Ritiri_PITT (
    IdRichRitiro INTEGER NOT NULL,
    NomeFile     TEXT NOT NULL DEFAULT '',
    FileBinary   TEXT NOT NULL DEFAULT '',
    F_Escludi    INTEGER NOT NULL DEFAULT 0
);

CREATE UNIQUE INDEX 'Ritiri_PITT_IDX' ON 'Ritiri_PITT' ('IdRichRitiro', 'F_Escludi', 'FileBinary');

INSERT INTO Opzioni (Versione, SSL, DataOraSync) VALUES (71017, 0, '');

INSERT INTO FiltroPers DEFAULT VALUES;
