-- Warehouse (MIGIM) sample data: a third part, the parts' alternative codes, and the opening
-- stock of the two DEMO warehouses (GetGRicambi adds the movements received since).
ALTER TABLE Ricambi ADD CodAltern TEXT NOT NULL DEFAULT '';
UPDATE Ricambi SET CodAltern = 'OR-22X3' WHERE IdDatabase = 1 AND Codice = 'GUARN-22';
INSERT INTO Ricambi (IdDatabase, Id, Codice, Descrizione, CodUM, DescUM, F_Matr, IdMagDef, CodAltern) VALUES
 (1, 3, 'CINGH-A42', 'Cinghia trapezoidale A42', 'PZ', 'Pezzi', 0, 2, '');

CREATE TABLE Giacenze (IdDatabase INTEGER NOT NULL, IdMagazzino INTEGER NOT NULL, IdRicambio INTEGER NOT NULL, Qta REAL NOT NULL DEFAULT 0,
                       PRIMARY KEY (IdDatabase, IdMagazzino, IdRicambio));
INSERT INTO Giacenze VALUES (1, 1, 1, 40), (1, 1, 2, 12), (1, 2, 1, 6), (1, 2, 3, 2);
