-- Stand-in for the ERP's master data, which belongs to the rest of the ERP and is not here:
-- a few warehouses, articles with and without serial/lot type (CodiTipusSerial 0 Cap, 1 Serie,
-- 2 Lot), their stock and average cost per warehouse, and the lots/serials in stock.
-- The program runs it once, when it creates a new database.
INSERT INTO Magatzems (CodiMagatzem, NomMagatzem) VALUES
    (1, 'Central'),
    (2, 'Botiga Girona'),
    (3, 'Botiga Lleida');

INSERT INTO Articles (CodiArticle, NomArticle, CodiFamilia, CodiTipusSerial, CodiUnitatArticle) VALUES
    ('A001', 'Cargol M6', 'FERR', 0, 'UN'),
    ('A002', 'Pintura blanca 5L', 'PINT', 2, 'LT'),
    ('A003', 'Trepant 18V', 'MAQ', 1, 'UN'),
    ('A004', 'Cable 2,5 mm', 'ELEC', 0, 'M');

INSERT INTO ExistenciesArticles (CodiMagatzem, CodiArticle, PreuCostMig) VALUES
    (1, 'A001', '0.12'),
    (1, 'A002', '18.50'),
    (1, 'A003', '74.90'),
    (1, 'A004', '0.85'),
    (2, 'A001', '0.13'),
    (2, 'A002', '19.10');

INSERT INTO ExistenciesSerieLots (CodiMagatzem, CodiArticle, CodiSerieLot) VALUES
    (1, 'A002', 'L2026-01'),
    (1, 'A002', 'L2026-02'),
    (1, 'A003', 'SN-1001'),
    (1, 'A003', 'SN-1002'),
    (2, 'A002', 'L2026-03');
