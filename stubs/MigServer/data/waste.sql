-- Replacement of the MIG server for development: waste-module data (pickup requests, CER codes,
-- containers, carriers with their drivers and plates, deposits, loads). Loaded after sample.sql.

-- A second carrier and a second destination.
INSERT INTO Fornitori VALUES
 (1, 5, 'TRASP02', 'Autotrasporti Neri srl', 1, 0, 0),
 (1, 6, 'DEST02', 'Piattaforma Ecologica srl', 0, 0, 1);

-- Authorisations of the carriers (IdForni = Fornitori.Id): F_Tipo 1 a driver, with the expiry of
-- his authorisation (DataScad, yyyy-MM-dd; NULL = not given), 0 a vehicle plate.
CREATE TABLE Autorizzazioni (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, IdForni INTEGER NOT NULL, F_Tipo INTEGER NOT NULL,
                             Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '', DataScad TEXT, PRIMARY KEY (IdDatabase, Id));
INSERT INTO Autorizzazioni VALUES
 (1, 1, 1, 1, 'AUT01', 'Luca Bianchi', '2030-12-31'),
 (1, 2, 1, 1, 'AUT02', 'Paolo Verdi', '2024-06-30'),
 (1, 3, 1, 1, 'AUT03', 'Marco Neri', NULL),
 (1, 4, 1, 1, 'AUT04', 'Sara Gallo', date('now', 'localtime')),
 (1, 5, 1, 0, 'AB123CD', 'Motrice Iveco', NULL),
 (1, 6, 1, 0, 'EF456GH', 'Rimorchio Bartoletti', NULL),
 (1, 7, 5, 1, 'AUT10', 'Gino Rossi', '2031-01-31'),
 (1, 8, 5, 0, 'ZZ999ZZ', 'Scania R450', NULL);

-- More containers (Contenitori.IdCer: the CER code they hold).
INSERT INTO Contenitori VALUES (1, 3, 'CASS-20', 'Cassone scarrabile 20 m3', 'CS0002', 'n', 1), (1, 4, 'CONT-BATT', 'Contenitore batterie', 'CB0001', 'n', 3);

-- Deposits and the CER codes each one takes.
CREATE TABLE Depositi (IdDatabase INTEGER NOT NULL, Id INTEGER NOT NULL, Codice TEXT NOT NULL, Descrizione TEXT NOT NULL DEFAULT '', PRIMARY KEY (IdDatabase, Id));
INSERT INTO Depositi VALUES (1, 1, 'DEP-A', 'Deposito temporaneo A'), (1, 2, 'DEP-B', 'Area batterie');
CREATE TABLE Depositi_CER (IdDatabase INTEGER NOT NULL, IdDeposito INTEGER NOT NULL, IdCer INTEGER NOT NULL);
INSERT INTO Depositi_CER VALUES (1, 1, 1), (1, 1, 2), (1, 2, 3);

-- Loads into a deposit sent by the app (UploadCarichi); each adds its quantity to CER.Qta.
CREATE TABLE Carichi (Id INTEGER PRIMARY KEY AUTOINCREMENT, IdDatabase INTEGER NOT NULL, IdApp INTEGER, Data TEXT, IdCer INTEGER NOT NULL,
                      IdDeposito INTEGER NOT NULL, Qta REAL NOT NULL, Note TEXT NOT NULL DEFAULT '', Username TEXT, DataRicezione TEXT NOT NULL);
CREATE TABLE Carichi_CONT (IdDatabase INTEGER NOT NULL, IdCarico INTEGER NOT NULL, IdContenitore INTEGER NOT NULL, Qta REAL NOT NULL DEFAULT 0);

-- What the closing of a pickup stores (AvanzaStatoRitiro to 3).
ALTER TABLE Ritiri ADD COLUMN DataChiusura TEXT;
ALTER TABLE Ritiri ADD COLUMN CodAutista TEXT NOT NULL DEFAULT '';
ALTER TABLE Ritiri ADD COLUMN CodTarga TEXT NOT NULL DEFAULT '';
ALTER TABLE Ritiri ADD COLUMN CodTargaDue TEXT NOT NULL DEFAULT '';
ALTER TABLE Ritiri ADD COLUMN TempoRitiro INTEGER;
ALTER TABLE Ritiri ADD COLUMN UidChiusura TEXT;

-- Pictograms of request RR/2: one present on the load, one checked as absent.
INSERT INTO Ritiri_PITT VALUES
 (1, 2, 'corrosivo.png', 'iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGO4IycHRwzEcQDTIxGBFNCZswAAAABJRU5ErkJggg==', 0),
 (1, 2, 'infiammabile.png', 'iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGP41cMARwzEcQCJshhhXnTsgAAAAABJRU5ErkJggg==', 1);
