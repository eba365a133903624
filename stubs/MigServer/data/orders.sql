-- Work-order screen (Orders): the app takes an order with rows in StoStrut for a multi-asset
-- order (ManList ODLSing, ChangeManNew), so single-asset orders keep their asset in
-- Storico.IdStruttur only; ODL 2 covers two assets.
DELETE FROM StoStrut WHERE IdDatabase=1 AND IdStorico IN (1000, 1001, 1003, 1004);
DELETE FROM StoStrut WHERE IdDatabase=2 AND IdStorico=2001;
INSERT INTO StoStrut VALUES (1, 1002, 8, NULL);

-- Documents, images and drawings of an asset (GetListaAllegElem / GetFileAllegato): Tipo is the
-- table the app shows them in, Drive + Path where the server keeps the file.
CREATE TABLE AllegatiElem (IdDatabase INTEGER NOT NULL, IdStruttur INTEGER NOT NULL, Tipo TEXT NOT NULL,
                           Drive TEXT NOT NULL DEFAULT '', Path TEXT NOT NULL DEFAULT '', NomeFile TEXT NOT NULL,
                           Descrizione TEXT NOT NULL DEFAULT '', FileBinary TEXT NOT NULL DEFAULT '');
INSERT INTO AllegatiElem VALUES
 (1, 5, 'Doc', 'D:', '\Documenti\CALD-01\', 'manuale.txt', 'Manuale d''uso caldaia', 'TWFudWFsZSBkJ3VzbyBkZWxsYSBjYWxkYWlhIFZpdG9kZW5zIDIwMC1XLg=='),
 (1, 5, 'Img', 'D:', '\Immagini\CALD-01\', 'targa.png', 'Targa dati', 'iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg=='),
 (1, 5, 'Dwg', 'D:', '\Disegni\', '../../fuori.dwg', 'Nome di file non valido', 'AA==');

-- ODL 1 is a counter-based preventive order (its last reading, 15230 h, is on the sample row),
-- so closing it asks for the counter reading; ODL 2's schedule waits for approval.
UPDATE Storico SET F_TipPreve=3 WHERE IdDatabase=1 AND Id=1001;
UPDATE Storico SET F_ProgDaApprovare=1 WHERE IdDatabase=1 AND Id=1002;
-- mario signs the opening of an order (SignDialog), approves orders and their schedules and may
-- fetch the last counter reading from the server when closing.
UPDATE Utenti SET CanSignApertura=1, RequiredSignApertura=1, ApprovazioneEnabled=1, CanApprovProgr=1, F_RilevazService=1 WHERE IdDatabase=1 AND Id=10;
