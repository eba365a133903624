-- Replacement of the MIG server for development: the server's own data (schema + sample rows).
-- run.sh builds the server database from this file at every start (sqlite3 <db> < sample.sql).
-- Every customer table carries IdDatabase = Commesse.Id (the "commessa" the app picks at login).
-- Dates are TEXT 'yyyy-MM-dd HH:mm:ss'. The replies convert them to the types the app casts to.
-- ------------------------------------------------------------------ server-wide
CREATE TABLE Impostazioni (Chiave TEXT PRIMARY KEY, Valore TEXT NOT NULL DEFAULT '');
INSERT INTO Impostazioni (Chiave, Valore) VALUES
 ('InstallationId', 'MIGSRV-DEV-0001'),      -- GetHexLogin returns its UTF-8 bytes in hex
 ('ServiceVersion', '7.8.6'),                -- this service's version: an app newer than it → CheckVersion 1/2
 ('ServiceVersionAvailable', '7.8.6'),       -- what UpdateIxtaNixService installs
 ('MinAppVersion', '7.0.0'),                 -- an app older than this → CheckVersion 3
 ('AppId', ''),                              -- Entra ID client id / tenant sent by GetCommesse
 ('TenantId', ''),
 ('DbUploadKey', '<DB_UPLOAD_PASSWORD>'),    -- key SendDB expects (the app's build sends this text)
 ('ServiceKey', 'YOUR_SERVICE_KEY');         -- key SendDBWError expects

-- Customer databases offered by GetCommesse. VersioneDB older than the app → CheckVersion 2.
CREATE TABLE Commesse (
    Id          INTEGER PRIMARY KEY,
    Codice      TEXT NOT NULL,
    Descrizione TEXT NOT NULL DEFAULT '',
    F_AzureAD   INTEGER NOT NULL DEFAULT 0,
    VersioneDB  TEXT NOT NULL DEFAULT '',
    F_Attiva    INTEGER NOT NULL DEFAULT 1
);
INSERT INTO Commesse (Id, Codice, Descrizione, F_AzureAD, VersioneDB) VALUES
 (1, 'DEMO', 'Stabilimento dimostrativo', 0, '7.8.6'),
 (2, 'OSPEDALE', 'Presidio ospedaliero di prova', 0, '7.8.6');

-- APK versions assigned to installations (Login = GetHexLogin text, '' = every installation).
CREATE TABLE ApkVersioni (
    Id       INTEGER PRIMARY KEY AUTOINCREMENT,
    Versione TEXT NOT NULL,
    Login    TEXT NOT NULL DEFAULT '',
    NomeFile TEXT NOT NULL DEFAULT '',
    Dati     BLOB,
    Data     TEXT NOT NULL DEFAULT ''
);
-- The package is a placeholder (an empty zip archive).
INSERT INTO ApkVersioni (Versione, Login, NomeFile, Dati, Data) VALUES
 ('7.8.6', '', 'MIGApp-7.8.6.apk', X'504B0506000000000000000000000000000000000000', '2025-01-07 09:00:00');

CREATE TABLE Log (
    Id         INTEGER PRIMARY KEY AUTOINCREMENT,
    Data       TEXT NOT NULL,
    IdDatabase INTEGER,
    Username   TEXT,
    Testo      TEXT NOT NULL
);
INSERT INTO Log (Data, IdDatabase, Username, Testo) VALUES ('2025-01-07 09:00:00', NULL, NULL, 'Server MIG di sviluppo installato');

-- Databases uploaded by the app (SendDB / SendDBWError): the gzipped SQLite file as sent.
CREATE TABLE DatabaseInviati (
    Id         INTEGER PRIMARY KEY AUTOINCREMENT,
    Data       TEXT NOT NULL,
    Operazione TEXT NOT NULL,
    IdDatabase INTEGER,
    Username   TEXT,
    Dimensione INTEGER NOT NULL,
    Dati       BLOB NOT NULL
);

-- Service updates requested through MIGAppServiceUpdater.
CREATE TABLE AggiornamentiServizio (
    Id            INTEGER PRIMARY KEY AUTOINCREMENT,
    Data          TEXT NOT NULL,
    Login         TEXT NOT NULL,
    VersionePrima TEXT NOT NULL,
    VersioneDopo  TEXT NOT NULL
);

-- ------------------------------------------------------------------ people
CREATE TABLE Fornitori (
    IdDatabase  INTEGER NOT NULL,
    Id          INTEGER NOT NULL,
    Codice      TEXT NOT NULL,
    Descrizione TEXT NOT NULL DEFAULT '',
    F_Trasp     INTEGER NOT NULL DEFAULT 0,
    F_Inter     INTEGER NOT NULL DEFAULT 0,
    F_Dest      INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY (IdDatabase, Id)
);
INSERT INTO Fornitori VALUES
 (1, 1, 'TRASP01', 'Trasporti Verdi srl', 1, 0, 0),
 (1, 2, 'DEST01', 'Impianto Recupero spa', 0, 0, 1),
 (1, 3, 'INT01', 'Intermediazioni Blu srl', 0, 1, 0),
 (1, 4, 'TERMO', 'Termoidraulica Gialli snc', 0, 0, 0);

-- Users (Id = IdAnaPers / IdOper). Passwords are kept in clear, as the app sends them.
CREATE TABLE Utenti (
    IdDatabase        INTEGER NOT NULL,
    Id                INTEGER NOT NULL,
    Username          TEXT NOT NULL,
    Password          TEXT NOT NULL,
    F_Attivo          INTEGER NOT NULL DEFAULT 1,
    NomeEsteso        TEXT NOT NULL,
    Nome              TEXT NOT NULL DEFAULT '',
    Cognome           TEXT NOT NULL DEFAULT '',
    Matricola         TEXT NOT NULL DEFAULT '',      -- CodOper
    DescOper          TEXT NOT NULL DEFAULT '',
    IdForni           INTEGER NOT NULL DEFAULT -1,   -- supplier of an external technician
    F_Esterno         INTEGER NOT NULL DEFAULT 0,
    LstIdStruttur     TEXT NOT NULL DEFAULT '',      -- '1-3-' = top nodes of the asset tree; '' = root
    MagIds            TEXT NOT NULL DEFAULT '',      -- '1|2'
    MagCods           TEXT NOT NULL DEFAULT '',
    IdEnteRichiedente INTEGER,
    PriorOblg         INTEGER NOT NULL DEFAULT 0,
    F_RilevazService  INTEGER NOT NULL DEFAULT 0,
    TelegramId        TEXT,
    TAG               TEXT NOT NULL DEFAULT '',      -- badge (signatures/validations by TAG)
    CanSeeNewMan INTEGER NOT NULL DEFAULT 1, CanCreate INTEGER NOT NULL DEFAULT 1, CanConfirm INTEGER NOT NULL DEFAULT 1,
    CanOpen INTEGER NOT NULL DEFAULT 1, CanEditRich INTEGER NOT NULL DEFAULT 1, CanEditConf INTEGER NOT NULL DEFAULT 1,
    CanEditApe INTEGER NOT NULL DEFAULT 1, CanClose INTEGER NOT NULL DEFAULT 1, CanReadElem INTEGER NOT NULL DEFAULT 1,
    MIGIM INTEGER NOT NULL DEFAULT 0, MIGWaste INTEGER NOT NULL DEFAULT 0, MIGRCM INTEGER NOT NULL DEFAULT 0,
    LavListObb INTEGER NOT NULL DEFAULT 0, RicamListObb INTEGER NOT NULL DEFAULT 0,
    LavConsObb INTEGER NOT NULL DEFAULT 0, RicamConsObb INTEGER NOT NULL DEFAULT 0,
    AskFermo INTEGER NOT NULL DEFAULT 0, BarCodeInApe INTEGER NOT NULL DEFAULT 0, BarCodeInCons INTEGER NOT NULL DEFAULT 0,
    CanSignApertura INTEGER NOT NULL DEFAULT 0, CanSignConsuntivazione INTEGER NOT NULL DEFAULT 0, CanSignSospensione INTEGER NOT NULL DEFAULT 0,
    RequiredSignApertura INTEGER NOT NULL DEFAULT 0, RequiredSignConsuntivazione INTEGER NOT NULL DEFAULT 0, RequiredSignSospensione INTEGER NOT NULL DEFAULT 0,
    TAGRequired INTEGER NOT NULL DEFAULT 0,
    CanSignApprovazione INTEGER NOT NULL DEFAULT 0, RequiredSignApprovazione INTEGER NOT NULL DEFAULT 0,
    ApprovazioneEnabled INTEGER NOT NULL DEFAULT 0, RequiredApprovazione INTEGER NOT NULL DEFAULT 0,
    CanApprove INTEGER NOT NULL DEFAULT 0, CanValidate INTEGER NOT NULL DEFAULT 0,
    CanSignValidazione INTEGER NOT NULL DEFAULT 0, RequiredSignValidazione INTEGER NOT NULL DEFAULT 0,
    CanApprovProgr INTEGER NOT NULL DEFAULT 0, CanSignApprovProgr INTEGER NOT NULL DEFAULT 0, RequiredSignApprovProgr INTEGER NOT NULL DEFAULT 0,
    RequiredNoteRich INTEGER NOT NULL DEFAULT 0, RequiredNoteConf INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY (IdDatabase, Id)
);
CREATE UNIQUE INDEX Utenti_Username ON Utenti (IdDatabase, Username COLLATE NOCASE);
INSERT INTO Utenti (IdDatabase, Id, Username, Password, NomeEsteso, Nome, Cognome, Matricola, DescOper, MagIds, MagCods,
                    MIGIM, MIGWaste, MIGRCM, CanSignConsuntivazione, CanApprove, CanValidate, IdEnteRichiedente) VALUES
 (1, 10, 'mario', 'mario123', 'Mario Rossi', 'Mario', 'Rossi', 'M001', 'Tecnico manutentore', '1|2', 'MAG-C|MAG-F', 1, 1, 1, 1, 1, 1, 1);
INSERT INTO Utenti (IdDatabase, Id, Username, Password, NomeEsteso, Nome, Cognome, Matricola, DescOper, CanSeeNewMan, CanConfirm) VALUES
 (1, 11, 'lucia', 'lucia123', 'Lucia Bianchi', 'Lucia', 'Bianchi', 'M002', 'Operatrice di reparto', 0, 0);
INSERT INTO Utenti (IdDatabase, Id, Username, Password, NomeEsteso, Nome, Cognome, Matricola, DescOper, IdForni, F_Esterno, F_Attivo) VALUES
 (1, 12, 'giallo', 'giallo123', 'Paolo Gialli', 'Paolo', 'Gialli', 'E001', 'Tecnico esterno', 4, 1, 0);
INSERT INTO Utenti (IdDatabase, Id, Username, Password, NomeEsteso, Nome, Cognome, Matricola, DescOper, LstIdStruttur) VALUES
 (2, 20, 'anna', 'anna123', 'Anna Verdi', 'Anna', 'Verdi', 'H001', 'Tecnico di presidio', '');

-- Signing roles of each user (Autentica table 1).
CREATE TABLE UtentiRuoli (IdDatabase INTEGER NOT NULL, IdUtente INTEGER NOT NULL, Ruolo TEXT NOT NULL);
UPDATE Utenti SET TAG='BADGE-M001' WHERE IdDatabase=1 AND Id=10;
UPDATE Utenti SET TAG='BADGE-M002' WHERE IdDatabase=1 AND Id=11;

INSERT INTO UtentiRuoli VALUES (1, 10, 'Tecnico'), (1, 10, 'Responsabile'), (1, 11, 'Richiedente'), (2, 20, 'Tecnico');

-- ------------------------------------------------------------------ assets and lookups
CREATE TABLE Struttur (
    IdDatabase   INTEGER NOT NULL,
    Id           INTEGER NOT NULL,
    Codice       TEXT NOT NULL,
    Descrizione  TEXT NOT NULL DEFAULT '',
    Nota         TEXT NOT NULL DEFAULT '',
    F_Figlio     INTEGER NOT NULL DEFAULT 0,     -- 1 = has children
    PathId       TEXT NOT NULL DEFAULT '',       -- '1-2-4' ids from the root
    CodTipStrut  TEXT NOT NULL DEFAULT '',
    DescTipStrut TEXT NOT NULL DEFAULT '',
    Padre        INTEGER NOT NULL DEFAULT 0,     -- 0 = root
    TAG          TEXT NOT NULL DEFAULT '',
    CodUbicazio  TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (IdDatabase, Id)
);
INSERT INTO Struttur VALUES
 (1, 1, 'STAB-N', 'Stabilimento Nord', '', 1, '1', 'SIT', 'Sito', 0, '', ''),
 (1, 2, 'ED-A', 'Edificio A - Uffici', '', 1, '1-2', 'EDI', 'Edificio', 1, '', ''),
 (1, 3, 'ED-B', 'Edificio B - Produzione', '', 1, '1-3', 'EDI', 'Edificio', 1, '', ''),
 (1, 4, 'CT-01', 'Centrale termica', 'Accesso dal cortile', 1, '1-2-4', 'LOC', 'Locale', 2, '', 'A-PT'),
 (1, 5, 'CALD-01', 'Caldaia a condensazione 1', '', 0, '1-2-4-5', 'APP', 'Apparecchiatura', 4, 'E28011606000020A00000005', 'CT-01'),
 (1, 6, 'POMPA-01', 'Pompa di circolazione primario', '', 0, '1-2-4-6', 'APP', 'Apparecchiatura', 4, 'E28011606000020A00000006', 'CT-01'),
 (1, 7, 'QE-01', 'Quadro elettrico generale', '', 0, '1-3-7', 'APP', 'Apparecchiatura', 3, '', 'B-PT'),
 (1, 8, 'UTA-01', 'Unita trattamento aria reparto', '', 0, '1-3-8', 'APP', 'Apparecchiatura', 3, 'NFC-UTA-01', 'B-P1'),
 (2, 101, 'PAD-1', 'Padiglione 1', '', 1, '101', 'EDI', 'Edificio', 0, '', ''),
 (2, 102, 'GE-01', 'Gruppo elettrogeno', '', 0, '101-102', 'APP', 'Apparecchiatura', 101, '', '');

-- Technical sheet rows (NRiga 4/5 = address/locality).
CREATE TABLE RowScTcn (IdDatabase INTEGER NOT NULL, IdStruttur INTEGER NOT NULL, NRiga INTEGER NOT NULL, Label TEXT NOT NULL, Testo TEXT NOT NULL DEFAULT '');
INSERT INTO RowScTcn VALUES
 (1, 5, 1, 'Costruttore', 'Viessmann'), (1, 5, 2, 'Modello', 'Vitodens 200-W'), (1, 5, 3, 'Matricola', 'VD200-123456'),
 (1, 5, 4, 'Indirizzo', 'Via dell''Industria 12'), (1, 5, 5, 'Localita', 'Milano'),
 (1, 8, 1, 'Costruttore', 'Carrier'), (1, 8, 2, 'Portata', '12000 m3/h');

CREATE TABLE Priorita (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '');
CREATE TABLE Richiede (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '');
CREATE TABLE MGuasti  (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '');
CREATE TABLE CsGuasti (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '');
CREATE TABLE TipOpera (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '');
CREATE TABLE CausaliS (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '');
INSERT INTO Priorita VALUES (1, 1, 'ALTA', 'Alta'), (1, 2, 'MEDIA', 'Media'), (1, 3, 'BASSA', 'Bassa'), (2, 1, 'URG', 'Urgente');
INSERT INTO Richiede VALUES (1, 1, 'UMAN', 'Ufficio manutenzione'), (1, 2, 'PROD', 'Produzione'), (2, 1, 'DIR', 'Direzione sanitaria');
INSERT INTO MGuasti VALUES (1, 1, 'PERD', 'Perdita'), (1, 2, 'BLOC', 'Blocco'), (1, 3, 'RUM', 'Rumorosita anomala'), (2, 1, 'AVV', 'Mancato avviamento');
INSERT INTO CsGuasti VALUES (1, 1, 'USUR', 'Usura'), (1, 2, 'MANO', 'Errore di manovra'), (1, 3, 'ALIM', 'Mancanza alimentazione');
INSERT INTO TipOpera VALUES (1, 1, 'ELE', 'Elettrica'), (1, 2, 'IDR', 'Idraulica'), (1, 3, 'MEC', 'Meccanica'), (2, 1, 'ELE', 'Elettrica');
INSERT INTO CausaliS VALUES (1, 1, 'RIC', 'Attesa ricambi'), (1, 2, 'ACC', 'Area non accessibile');

CREATE TABLE Magazzini (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '');
INSERT INTO Magazzini VALUES (1, 1, 'MAG-C', 'Magazzino centrale'), (1, 2, 'MAG-F', 'Furgone Mario Rossi');

-- Spare parts (catalogue) and tasks (catalogue), as the orders copy them.
CREATE TABLE Ricambi (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '',
                      CodUM TEXT NOT NULL DEFAULT '', DescUM TEXT NOT NULL DEFAULT '', F_Matr INTEGER NOT NULL DEFAULT 0, IdMagDef INTEGER);
INSERT INTO Ricambi VALUES (1, 1, 'GUARN-22', 'Guarnizione 22 mm', 'PZ', 'Pezzi', 0, 1), (1, 2, 'FILT-G4', 'Filtro G4 592x592', 'PZ', 'Pezzi', 0, 1);
CREATE TABLE CodLavor (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '',
                       Componente TEXT NOT NULL DEFAULT '', F_TipoDato INTEGER NOT NULL DEFAULT 0, F_ConsObbl INTEGER NOT NULL DEFAULT 0);
INSERT INTO CodLavor VALUES
 (1, 1, 'L-CONTR', 'Controllo generale e pulizia', 'Caldaia', 0, 1),
 (1, 2, 'L-TEMP', 'Misura temperatura di mandata', 'Caldaia', 2, 0),
 (1, 3, 'L-ORE', 'Lettura contaore', 'Caldaia', 3, 0),
 (1, 4, 'L-FILT', 'Sostituzione filtri', 'UTA', 0, 1);

-- Documents attached to a task (Base64).
CREATE TABLE DocLavor (IdDatabase INTEGER NOT NULL, IdCodLavor INTEGER NOT NULL, Pos INTEGER NOT NULL, Descrizione TEXT NOT NULL DEFAULT '', FileBinary TEXT NOT NULL DEFAULT '');
INSERT INTO DocLavor VALUES (1, 1, 1, 'Istruzioni di controllo', 'Q29udHJvbGxhcmUgcHJlc3Npb25lIGUgc2NhcmljaGkgZnVtaS4=');

-- Measure (Tipo 0) and counter (Tipo 1) definitions per asset, and the readings received.
CREATE TABLE Registrazioni (
    IdDatabase INTEGER NOT NULL, Tipo INTEGER NOT NULL, Id INTEGER NOT NULL, IdStruttur INTEGER NOT NULL,
    Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '', UMis TEXT NOT NULL DEFAULT '',
    IdContAss INTEGER, CodContAss TEXT NOT NULL DEFAULT '', MinVal REAL, MaxVal REAL
);
INSERT INTO Registrazioni VALUES
 (1, 0, 1, 5, 'TEMP-MAND', 'Temperatura di mandata', 'C', NULL, '', 40, 80),
 (1, 1, 2, 5, 'ORE-FUNZ', 'Ore di funzionamento', 'h', NULL, '', NULL, NULL),
 (1, 0, 3, 8, 'DP-FILTRI', 'Pressione differenziale filtri', 'Pa', 4, 'ORE-UTA', 50, 250),
 (1, 1, 4, 8, 'ORE-UTA', 'Ore di funzionamento UTA', 'h', NULL, '', NULL, NULL);
CREATE TABLE RegistrazioniValori (
    Id INTEGER PRIMARY KEY AUTOINCREMENT, IdDatabase INTEGER NOT NULL, Tipo INTEGER NOT NULL, IdReg INTEGER NOT NULL,
    IdStruttur INTEGER NOT NULL, Data TEXT NOT NULL, Valore REAL, ValoreCont REAL, Username TEXT, DataRicezione TEXT NOT NULL
);
INSERT INTO RegistrazioniValori (IdDatabase, Tipo, IdReg, IdStruttur, Data, Valore, ValoreCont, Username, DataRicezione) VALUES
 (1, 1, 2, 5, '2025-01-05 10:00:00', 15230, NULL, 'mario', '2025-01-05 10:05:00');

-- ------------------------------------------------------------------ work orders
-- F_Stato on the server: 1 request, 2 confirmed, 3 opened (in progress), 4 closed, 9 cancelled.
CREATE TABLE Storico (
    IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, RifAlfDoc TEXT NOT NULL DEFAULT '', RifNumDoc INTEGER NOT NULL DEFAULT 0,
    IdStruttur INTEGER NOT NULL, F_Stato INTEGER NOT NULL, F_TipMan INTEGER NOT NULL DEFAULT 1, F_TipPreve INTEGER,
    IdTemplPre INTEGER, CodTemplPre TEXT NOT NULL DEFAULT '', DescTemplPre TEXT NOT NULL DEFAULT '',
    DataRichiesta TEXT, UidRic TEXT NOT NULL DEFAULT '', NomeRic TEXT NOT NULL DEFAULT '', NotaRic TEXT NOT NULL DEFAULT '',
    DataConferma TEXT, UidConf TEXT NOT NULL DEFAULT '', NotaConf TEXT NOT NULL DEFAULT '',
    DataInizioPrev TEXT, DataFinePrev TEXT,
    IdPriorita INTEGER, IdRichied INTEGER, IdCsGuasto INTEGER, IdGuasto INTEGER,
    DataInizio TEXT, DataFine TEXT, DataInizioEff TEXT, DataFineEff TEXT,
    UidCons TEXT NOT NULL DEFAULT '', NomeCons TEXT NOT NULL DEFAULT '', NotaCons TEXT NOT NULL DEFAULT '',
    F_Isp INTEGER NOT NULL DEFAULT 0, F_CheckIsp INTEGER NOT NULL DEFAULT 0, F_Aggrega INTEGER NOT NULL DEFAULT 0,
    Campione REAL, Completamento INTEGER, F_FermoMEff INTEGER NOT NULL DEFAULT 0, FermoEff INTEGER,
    F_Sospeso INTEGER NOT NULL DEFAULT 0, ValUltRilevaz REAL, DataUltRilevaz INTEGER, UMis TEXT, Rilevaz REAL,
    F_Approvato INTEGER NOT NULL DEFAULT 0, DataApprov TEXT, NoteApprov TEXT NOT NULL DEFAULT '',
    F_Validazione INTEGER NOT NULL DEFAULT 0, F_ProgDaApprovare INTEGER NOT NULL DEFAULT 0, F_ProgApprovata INTEGER NOT NULL DEFAULT 0,
    F_Validato INTEGER NOT NULL DEFAULT 0, DataValidazione TEXT, NoteValidazione TEXT NOT NULL DEFAULT '', UserValidatore TEXT NOT NULL DEFAULT '',
    IdApp INTEGER,                                   -- the (negative) id the order had on the device that created it
    PRIMARY KEY (IdDatabase, Id)
);
INSERT INTO Storico (IdDatabase, Id, RifAlfDoc, RifNumDoc, IdStruttur, F_Stato, F_TipMan, F_TipPreve, IdTemplPre, CodTemplPre, DescTemplPre,
                     DataRichiesta, UidRic, NomeRic, NotaRic, DataConferma, UidConf, NotaConf, DataInizioPrev, DataFinePrev,
                     IdPriorita, IdRichied, IdGuasto, DataInizio, ValUltRilevaz, DataUltRilevaz, UMis) VALUES
 (1, 1001, 'ODL', 1, 5, 2, 0, 0, 1, 'PM-CALD', 'Manutenzione annuale caldaia',
  '2025-01-08 08:00:00', 'admin', 'Ufficio manutenzione', 'Manutenzione programmata annuale', '2025-01-08 09:00:00', 'admin', 'Eseguire entro fine mese',
  '2025-01-20 08:00:00', '2025-01-20 12:00:00', 2, 1, NULL, '2025-01-20 08:00:00', 15230, 20250105, 'h'),
 (1, 1002, 'ODL', 2, 7, 2, 1, NULL, NULL, '', '',
  '2025-01-09 14:30:00', 'lucia', 'Lucia Bianchi', 'Scatta il differenziale della linea 3', '2025-01-09 15:00:00', 'admin', '',
  '2025-01-10 08:00:00', '2025-01-10 10:00:00', 1, 2, 2, '2025-01-10 08:00:00', NULL, NULL, NULL),
 (1, 1003, 'RIC', 1, 6, 1, 1, NULL, NULL, '', '',
  '2025-01-11 10:15:00', 'lucia', 'Lucia Bianchi', 'Gocciolamento dalla pompa', NULL, '', '',
  NULL, NULL, 2, 2, 1, NULL, NULL, NULL, NULL),
 (1, 1004, 'ODL', 3, 8, 2, 0, 0, 2, 'PM-UTA', 'Sostituzione filtri UTA',
  '2025-01-12 08:00:00', 'admin', 'Ufficio manutenzione', '', '2025-01-12 08:30:00', 'admin', '',
  '2025-01-25 08:00:00', '2025-01-25 11:00:00', 3, 1, NULL, '2025-01-25 08:00:00', NULL, NULL, NULL),
 (2, 2001, 'ODL', 1, 102, 2, 0, 0, NULL, 'PM-GE', 'Prova mensile gruppo elettrogeno',
  '2025-01-10 08:00:00', 'admin', 'Direzione', '', '2025-01-10 08:00:00', 'admin', '',
  '2025-01-15 08:00:00', '2025-01-15 09:00:00', 1, 1, NULL, '2025-01-15 08:00:00', NULL, NULL, NULL);
INSERT INTO Storico (IdDatabase, Id, RifAlfDoc, RifNumDoc, IdStruttur, F_Stato, F_TipMan, DataRichiesta, UidRic, NomeRic, NotaRic,
                     DataConferma, DataInizio, DataFine, DataInizioEff, DataFineEff, UidCons, NomeCons, NotaCons, IdPriorita, IdGuasto, IdCsGuasto) VALUES
 (1, 1000, 'ODL', 99, 6, 4, 1, '2024-12-02 09:00:00', 'lucia', 'Lucia Bianchi', 'Pompa rumorosa',
  '2024-12-02 09:30:00', '2024-12-03 08:00:00', '2024-12-03 10:00:00', '2024-12-03 08:00:00', '2024-12-03 10:00:00', 'mario', 'Mario Rossi', 'Sostituito cuscinetto', 2, 3, 1);

CREATE TABLE StoStrut (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdStruttur INTEGER NOT NULL, F_Do INTEGER);
INSERT INTO StoStrut VALUES (1, 1001, 5, NULL), (1, 1002, 7, NULL), (1, 1003, 6, NULL), (1, 1004, 8, NULL), (1, 1000, 6, 1), (2, 2001, 102, NULL);

CREATE TABLE StoOper (
    UniId INTEGER PRIMARY KEY AUTOINCREMENT, IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdAnaPers INTEGER NOT NULL,
    Pos INTEGER NOT NULL DEFAULT 1, F_Esterno INTEGER NOT NULL DEFAULT 0, F_Resp INTEGER NOT NULL DEFAULT 0, OreEff REAL
);
INSERT INTO StoOper (UniId, IdDatabase, IdStorico, IdAnaPers, Pos, F_Esterno, F_Resp, OreEff) VALUES
 (501, 1, 1001, 10, 1, 0, 1, NULL), (502, 1, 1002, 10, 1, 0, 1, NULL), (503, 1, 1004, 11, 1, 0, 1, NULL),
 (504, 1, 1000, 10, 1, 0, 1, 120), (505, 2, 2001, 20, 1, 0, 1, NULL);

CREATE TABLE StoLavor (
    UniId INTEGER PRIMARY KEY AUTOINCREMENT, IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdCodLavor INTEGER NOT NULL,
    Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '', Nota TEXT NOT NULL DEFAULT '', Componente TEXT NOT NULL DEFAULT '',
    F_TipoDato INTEGER NOT NULL DEFAULT 0, Pos INTEGER NOT NULL DEFAULT 1, F_Do INTEGER, F_ConsObbl INTEGER NOT NULL DEFAULT 0,
    Valore REAL, CodMisura TEXT, UMMisura TEXT, IdContAss INTEGER, CodContAss TEXT, ValoreCont REAL,
    Lettura REAL, CodContatore TEXT, UMConta TEXT, DataReg INTEGER, OraReg INTEGER
);
INSERT INTO StoLavor (UniId, IdDatabase, IdStorico, IdCodLavor, Codice, Descrizione, Componente, F_TipoDato, Pos, F_ConsObbl, CodMisura, UMMisura, CodContatore, UMConta) VALUES
 (601, 1, 1001, 1, 'L-CONTR', 'Controllo generale e pulizia', 'Caldaia', 0, 1, 1, NULL, NULL, NULL, NULL),
 (602, 1, 1001, 2, 'L-TEMP', 'Misura temperatura di mandata', 'Caldaia', 2, 2, 0, 'TEMP-MAND', 'C', NULL, NULL),
 (603, 1, 1001, 3, 'L-ORE', 'Lettura contaore', 'Caldaia', 3, 3, 0, NULL, NULL, 'ORE-FUNZ', 'h'),
 (604, 1, 1004, 4, 'L-FILT', 'Sostituzione filtri', 'UTA', 0, 1, 1, NULL, NULL, NULL, NULL);

CREATE TABLE StoRicam (
    UniId INTEGER PRIMARY KEY AUTOINCREMENT, IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdCodRicam INTEGER NOT NULL,
    Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '', CodUM TEXT NOT NULL DEFAULT '', DescUM TEXT NOT NULL DEFAULT '',
    CodUbicMag TEXT NOT NULL DEFAULT '', DescUbicMag TEXT NOT NULL DEFAULT '', CodCostr TEXT NOT NULL DEFAULT '', DescCostr TEXT NOT NULL DEFAULT '',
    Pos INTEGER NOT NULL DEFAULT 1, IdMagDef INTEGER, QtaEff REAL
);
INSERT INTO StoRicam (UniId, IdDatabase, IdStorico, IdCodRicam, Codice, Descrizione, CodUM, DescUM, CodUbicMag, DescUbicMag, Pos, IdMagDef) VALUES
 (701, 1, 1001, 1, 'GUARN-22', 'Guarnizione 22 mm', 'PZ', 'Pezzi', 'S1-A', 'Scaffale 1 ripiano A', 1, 1),
 (702, 1, 1004, 2, 'FILT-G4', 'Filtro G4 592x592', 'PZ', 'Pezzi', 'S2-B', 'Scaffale 2 ripiano B', 1, 1);

CREATE TABLE StoTipOp (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdTipOp INTEGER NOT NULL, Qta INTEGER);
INSERT INTO StoTipOp VALUES (1, 1001, 2, NULL), (1, 1002, 1, NULL);

CREATE TABLE StoMiCo (
    IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdMiCo INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '',
    F_Conta INTEGER NOT NULL DEFAULT 0, UMis TEXT NOT NULL DEFAULT '', CodiceContAss TEXT NOT NULL DEFAULT '', DescrizioneContAss TEXT NOT NULL DEFAULT '',
    UMisContAss TEXT NOT NULL DEFAULT '', DataReg TEXT, Valore REAL, IdReg INTEGER, IdContAss INTEGER, ValoreContAss REAL, Username TEXT
);
INSERT INTO StoMiCo (IdDatabase, IdStorico, IdMiCo, Codice, Descrizione, F_Conta, UMis) VALUES
 (1, 1001, 1, 'TEMP-MAND', 'Temperatura di mandata', 0, 'C'), (1, 1001, 2, 'ORE-FUNZ', 'Ore di funzionamento', 1, 'h');

CREATE TABLE StoSosp (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdCausaliS INTEGER NOT NULL, DataInizio TEXT NOT NULL, DataFine TEXT);
CREATE TABLE StoLav_Ope (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdCodLavor INTEGER NOT NULL, IdStoOper INTEGER NOT NULL);
CREATE TABLE StoLav_Crc (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdCodLavor INTEGER NOT NULL, IdCodRicam INTEGER NOT NULL);
INSERT INTO StoLav_Crc VALUES (1, 1001, 1, 1);
CREATE TABLE Resi (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdCodRicam INTEGER NOT NULL, IdMagazzinoDa INTEGER, IdMagazzinoA INTEGER, Qta REAL);
CREATE TABLE StoFirme (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, Ruolo TEXT NOT NULL, Nominativo TEXT, Firma TEXT);
INSERT INTO StoFirme (IdDatabase, IdStorico, Ruolo) VALUES (1, 1001, 'Responsabile');
CREATE TABLE StoDoc (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, NomeFile TEXT NOT NULL DEFAULT '', DescrFile TEXT NOT NULL DEFAULT '',
                     FileBinary TEXT NOT NULL DEFAULT '', Pos INTEGER NOT NULL DEFAULT 0, Hash TEXT NOT NULL DEFAULT '');
INSERT INTO StoDoc VALUES (1, 1001, 'schema.txt', 'Schema impianto', 'U2NoZW1hIGRlbGwnaW1waWFudG8gdGVybWljby4=', 1, '');
-- Warehouse movements sent by the app (UploadMovimenti).
CREATE TABLE Movimenti (Id INTEGER PRIMARY KEY AUTOINCREMENT, IdDatabase INTEGER NOT NULL, IdApp INTEGER, TipMov INTEGER NOT NULL, Qta REAL NOT NULL,
                        CodRicam TEXT NOT NULL, Data TEXT, MagId INTEGER, MagCod TEXT, Username TEXT, DataRicezione TEXT NOT NULL);
CREATE TABLE Prelievi (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdCodRicam INTEGER NOT NULL, IdMagazzini INTEGER NOT NULL, Qta REAL);

-- Orders already handed to a user (the reply marks the others F_New=1).
CREATE TABLE Consegne (IdDatabase INTEGER NOT NULL, IdStorico INTEGER NOT NULL, IdUtente INTEGER NOT NULL, Data TEXT NOT NULL,
                       PRIMARY KEY (IdDatabase, IdStorico, IdUtente));

-- ------------------------------------------------------------------ waste (MIGWaste)
CREATE TABLE CER (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '',
                  UnitaMis TEXT NOT NULL DEFAULT 'kg', Qta REAL NOT NULL DEFAULT 0, Soglia REAL);
-- Soglia: the stock not yet asked for in an open pickup request that raises the alarm (NULL: none).
INSERT INTO CER VALUES
 (1, 1, '150101', 'Imballaggi in carta e cartone', 'kg', 120, 100),
 (1, 2, '150102', 'Imballaggi in plastica', 'kg', 80, 50),
 (1, 3, '160601*', 'Batterie al piombo', 'kg', 15, 10);
CREATE TABLE Contenitori (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '',
                          Matricola TEXT NOT NULL DEFAULT '', CodUnitaMis TEXT NOT NULL DEFAULT 'n', IdCer INTEGER);
INSERT INTO Contenitori VALUES (1, 1, 'CASS-20', 'Cassone scarrabile 20 m3', 'CS0001', 'n', 1), (1, 2, 'BIGBAG', 'Big bag 1 m3', 'BB0001', 'n', 2);
CREATE TABLE Ritiri (
    IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, F_Stato INTEGER NOT NULL, RifAlfDoc TEXT NOT NULL DEFAULT '', RifNumDoc TEXT NOT NULL DEFAULT '',
    CodAfoTrasp TEXT NOT NULL DEFAULT '', CodAfoInter TEXT NOT NULL DEFAULT '', CodAfoDest TEXT NOT NULL DEFAULT '',
    DataEmissione TEXT, DataConferma TEXT, DataProgramma TEXT, DataInvio TEXT, DataRitiro TEXT, Nota TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (IdDatabase, Id)
);
INSERT INTO Ritiri VALUES
 (1, 1, 0, 'RR', '1', 'TRASP01', '', 'DEST01', '2025-01-10 09:00:00', NULL, NULL, NULL, NULL, 'Ritiro cartone magazzino'),
 (1, 2, 1, 'RR', '2', 'TRASP01', 'INT01', 'DEST01', '2025-01-11 09:00:00', '2025-01-12 10:00:00', NULL, NULL, NULL, '');
CREATE TABLE Ritiri_CER (IdDatabase INTEGER NOT NULL, IdRichRitiro INTEGER NOT NULL, IdCer INTEGER NOT NULL, Qta REAL NOT NULL DEFAULT 0,
                         F_Peso INTEGER NOT NULL DEFAULT 0, F_Dest INTEGER NOT NULL DEFAULT 0, NumColli INTEGER NOT NULL DEFAULT 0,
                         NumForm TEXT NOT NULL DEFAULT '', DataFormulario TEXT, PesoVer REAL);
INSERT INTO Ritiri_CER VALUES (1, 1, 1, 50, 0, 0, 2, '', NULL, NULL), (1, 2, 2, 30, 1, 0, 1, 'FIR-0002', '2025-01-12 00:00:00', 29.5);
CREATE TABLE Ritiri_CONT (IdDatabase INTEGER NOT NULL, IdRichRitiro INTEGER NOT NULL, Id INTEGER NOT NULL, F_Stato INTEGER NOT NULL DEFAULT 0, Qta REAL NOT NULL DEFAULT 1);
INSERT INTO Ritiri_CONT VALUES (1, 1, 1, 0, 1);
CREATE TABLE Ritiri_PITT (IdDatabase INTEGER NOT NULL, IdRichRitiro INTEGER NOT NULL, NomeFile TEXT NOT NULL DEFAULT '', FileBinary TEXT NOT NULL DEFAULT '', F_Escludi INTEGER NOT NULL DEFAULT 0);
