-- Schema of the DalriVik database: the tables that the import reads and writes, and the
-- insert procedure of ArticleInserter (its name and parameters are those of StringLookup).
-- Batches are separated by GO lines.
CREATE TABLE ARTICOLI (
    IDX INTEGER PRIMARY KEY,
    CODARTICOLO varchar(50) NOT NULL,
    CategoriaASS varchar(50),
    SOTTOCATEGORIA varchar(50),
    DESCRIZIONE varchar(150),
    UNITAMISURA varchar(50),
    PESONETTO decimal(12, 5),
    PESOLORDO decimal(12, 5),
    UDMPESO varchar(20),
    CARICOINPESO bit,
    COSTO_STD money,
    COSTO_ART money,
    TabCostoKg money,
    LISTINO1 money,
    IVATO1 money,
    MINIMORIORDINO decimal(12, 3),
    NOTIFICASCORTE bit,
    CODIVA varchar(50),
    CODBARRE varchar(50),
    CODICEFORNITORE varchar(50),
    IDX_FORNITORE bigint,
    FORNITORE varchar(100),
    USA_GESTIONE_LOTTI bit,
    CONSEGNATO bit
);
CREATE TABLE CODICI_BARRE (
    IDX_FORNITORE bigint,
    IDX_ARTICOLO bigint NOT NULL,
    CODBARRE varchar(50) NOT NULL,
    CODUFFICIALE varchar(50)
);
CREATE TABLE SOGGETTI (
    IDX INTEGER PRIMARY KEY,
    CODICE varchar(50),
    CODICE_IVA varchar(50),
    RAG_SOC_1 varchar(100),
    CONSOLIDATO bit
);
CREATE TABLE PARAMETRI (
    NOME varchar(50) PRIMARY KEY,
    CONTATORE int,
    LETTERA varchar(50)
);
INSERT INTO PARAMETRI (NOME, CONTATORE, LETTERA) VALUES ('ULTIMO_MESE_FATT', 0, NULL);
INSERT INTO PARAMETRI (NOME, CONTATORE, LETTERA) VALUES ('RIALLINEAMENT_LED_DT', 0, '');
GO
CREATE PROCEDURE InserisciArticolo AS
INSERT INTO ARTICOLI (CODARTICOLO, CategoriaASS, SOTTOCATEGORIA, DESCRIZIONE, UDMPESO, PESONETTO, PESOLORDO,
    CARICOINPESO, COSTO_ART, COSTO_STD, TabCostoKg, LISTINO1, IVATO1, MINIMORIORDINO, NOTIFICASCORTE,
    CODIVA, CODBARRE, CODICEFORNITORE, IDX_FORNITORE, FORNITORE, USA_GESTIONE_LOTTI, CONSEGNATO)
VALUES (@CodArticolo, @Categoria, @Sottocategoria, @Descrizione, @UdmPeso, @PesoNetto, @PesoLordo,
    @CaricoInPeso, @CostoFornitore, @CostoFIvato, @TabCostoKg, @Listino1, @Ivato1, @MinimoRiordino, @NotificaScorte,
    @CodIva, @CodBarre, @CodiceFornitore, @IdFornitore, @Fornitore, 0, 0)
RETURNING IDX AS IdxArt
