-- Schema of db.mdb: the tables and the view that the program reads and writes.
CREATE TABLE Ricette (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    categoriaRicetta TEXT,
    codice TEXT,
    nomeRicetta TEXT,
    note TEXT,
    perCeliaci TEXT,
    perVegetariani TEXT,
    perVegani TEXT,
    conformeHALAL TEXT,
    conformeKASHER TEXT,
    presenzaCarneMucca TEXT,
    presenzaCarneMaiale TEXT,
    clas1 TEXT,
    clas2 TEXT
);

CREATE TABLE relazioneRicettaDerrate (
    idRicetta INTEGER,
    idDerrata INTEGER,
    unitaDiMisura TEXT,
    quantita TEXT
);

CREATE TABLE derrate (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    codice TEXT,
    categoria TEXT,
    sub_cat TEXT,
    prodotto TEXT,
    marchio TEXT,
    prodottoLocale TEXT,
    dop TEXT,
    igp TEXT,
    equoSolidale TEXT,
    biologico TEXT,
    gamma TEXT,
    conservazione TEXT,
    pescaSostenibile TEXT,
    coltivatoInItalia TEXT,
    imballaggioPrimario TEXT,
    imballaggioSecondario TEXT,
    imballaggioTerziario TEXT,
    altreClassificazioni TEXT,
    note TEXT
);

-- id, then the 19 columns of the food products report in the order of its titles.
CREATE VIEW selDerrate AS SELECT * FROM derrate;

CREATE TABLE categoriaAlimenti (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    categoria TEXT
);

CREATE TABLE subCategoriaAlimenti (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    categoriaAlimento TEXT,
    subCategoria TEXT
);

-- Shown as "codice) descrizione" in the classification lists of a recipe.
CREATE TABLE classificazioneRicetta (
    portata TEXT,
    classificazione INTEGER,
    codice TEXT,
    descrizione TEXT
);
