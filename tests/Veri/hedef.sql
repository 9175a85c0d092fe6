-- Catalogue rows an installed target database ships with (products, barcodes, report codes), for the transfers.
INSERT INTO Urun (UrunAdi, UrunStokRaf, UrunStokDepo, UrunFiyatEtiket) VALUES
('PAROL 500 MG 20 TABLET', 0, 0, 45.90),
('AUGMENTIN BID 1000 MG 14 FILM TABLET', 0, 0, 128.60),
('ARVELES 25 MG 20 FILM TABLET', 0, 0, 62.40),
('BEPANTHOL BAKIM KREMİ 30 G', 0, 0, 189.90),
('CALPOL 6 PLUS 150 ML SURUP', 0, 0, 35.00),
('HUMIRA 40 MG/0.4 ML KALEM', 0, 0, 13500.00);
INSERT INTO Barkod (BarkodId, BarkodUrunId, BarkodAdi, BarkodSilme) VALUES
(1, 1, '8699514010012', 0),
(2, 2, '8699525090027', 0),
(3, 3, '8699536280035', 0),
(4, 4, '8699547300043', 0),
(5, 5, '8699558500050', 0),
(6, 6, '8699569100068', 0);
