-- Sample Havan source database (HavanAktar.cs, Sorgu.HavanEmanet). vwVeresiyeListesiBakiye is a view in Havan; a table here.
CREATE TABLE eczane (EczaneAdi nvarchar(100), EczaneSahibiAdSoyad nvarchar(100), ItsEczaciGlnKodu varchar(13), TcKimlikNo varchar(11), Adres nvarchar(200), sehir nvarchar(50), IsTel varchar(20), ceptel varchar(20), vergino varchar(20));
CREATE TABLE GenelAyarlar (ItsECzaciSifre varchar(50), ItsEczaciWebGlnKodu varchar(50), SgkMedulaKullaniciAdi varchar(50), SgkMedulaParola varchar(50));
CREATE TABLE musteri (IdMusteri int PRIMARY KEY, tckimlikno varchar(11), Ad nvarchar(50), Soyad nvarchar(50), Adres nvarchar(200), evtel varchar(20), ceptel varchar(20), dogumtarihi datetime);
CREATE TABLE CariKart (IdCariKart bigint PRIMARY KEY, CariAdi nvarchar(100), ItsGlnNo varchar(13), DepoEczaneKullaniciAdi varchar(50), DepoEczaneKullaniciSifre varchar(50), EczaneKodu varchar(20), EPosta varchar(100), Adres nvarchar(200), Tel varchar(20), Fax varchar(20), Ilgili nvarchar(100), Web varchar(100), VergiDairesi nvarchar(50), VergiNo varchar(20), IdCariTipi int);
CREATE TABLE vwVeresiyeListesiBakiye (IdMusteri int, AdSoyad nvarchar(100), Borcu decimal(18,2), Alacagi decimal(18,2));
CREATE TABLE doktor (IdDoktor int PRIMARY KEY, DoktorAdi nvarchar(100), DiplomaNo varchar(20));
CREATE TABLE Recete (IdRecete int PRIMARY KEY, IdDoktor int, IdMusteri int, IslemTarihi datetime);
CREATE TABLE Urun (IdUrun int PRIMARY KEY, Barkod varchar(13));
CREATE TABLE UrunHareketleri (IdUrun int, GirenMiktar int, cikanMiktar int);
CREATE TABLE IlacBorcu (Tarih datetime, IdMusteri int, Barkod varchar(13), SeriNo varchar(20), PartiNo varchar(20), Miad varchar(6), Miktar int, VerildiMi bit);
INSERT INTO eczane VALUES
('ÇAMLICA ECZANESİ', 'Elif Nur Karaca', '8680001234598', '80000000840', 'Çamlıca Mah. Libadiye Cad. 17 Üsküdar', 'İstanbul', '0216 318 44 55', '0533 318 44 56', '6789012345');
INSERT INTO GenelAyarlar VALUES
('its9911', '8680001234598', '34120099', 'sgk9911');
INSERT INTO musteri VALUES
(1, '10000000146', 'AHMET', 'YILMAZ', 'Altunizade Mah. 45/3 ', '0216 555 12 34', '0532 123 45 67', '1958-04-12'),
(2, '20000000208', 'FATMA', 'KAYA', 'Kısıklı Cad. 7', NULL, '0542-987-65-43', '1971-09-30'),
(3, '30000000364', 'MEHMET', 'DEMİR', NULL, NULL, '0555 222 33 44', NULL);
INSERT INTO CariKart VALUES
(11, 'SELÇUK ECZA DEPOSU', '8680001000011', 'camlica01', 'f4t2026', '120045', 'uskudar@selcukecza.example', 'Ümraniye', '0216 400 00 00', NULL, 'Murat Koç', NULL, 'Erenköy', '7430012345', 2),
(12, 'HEDEF ALLİANCE', '8680001000028', 'hdf3344', 'h3def', '3344', NULL, 'Ümraniye', '0216 500 00 00', NULL, 'Selin Er', NULL, 'Ümraniye', '4650098765', 2),
(21, 'GÜNEŞ ECZANESİ', '8680009876543', NULL, NULL, NULL, 'gunes@eczane.example', 'Söğütlüçeşme Cad. 8', '0216 333 44 55', NULL, 'Zeynep Arslan', NULL, 'Kadıköy', '1112223334', 3),
(22, 'ŞİFA ECZANESİ', '8680009876550', NULL, NULL, NULL, NULL, 'Bahariye Cad. 21', '0216 222 11 00', NULL, 'Ali Rıza Çelik', NULL, 'Kadıköy', '5556667778', 3),
(13, 'SELÇUK ECZA DEPOSU (YENİ KART)', '8680001000011', 'camlica02', 'y3ni2026', '120045', NULL, 'Ümraniye', NULL, NULL, 'Murat Koç', NULL, 'Erenköy', '7430012345', 2),
(31, 'ŞAHİN MEDİKAL', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1);
INSERT INTO vwVeresiyeListesiBakiye VALUES
(1, 'AHMET YILMAZ', 180.00, 60.00),
(2, 'FATMA KAYA', 40.00, 40.00);
INSERT INTO doktor VALUES
(1, 'Zehra Aydın', '104523'),
(2, 'Can Öztürk', '118734'),
(3, 'Emre Şahin', '99812');
INSERT INTO Recete VALUES
(1, 1, 1, '2026-11-02 09:30:00'),
(2, 2, 2, '2026-11-16 14:10:00'),
(3, 3, 1, '2024-03-05 10:00:00');
INSERT INTO Urun VALUES
(1, '8699514010012'),
(2, '8699525090027'),
(3, '8699536280035'),
(4, '8699547300043');
INSERT INTO UrunHareketleri VALUES
(1, 30, 0),
(1, 0, 12),
(2, 10, 10),
(4, 5, 1);
INSERT INTO IlacBorcu VALUES
('2026-11-10 11:00:00', 2, '8699514010012', '4820395568', 'PR2405', '270131', 1, 0),
('2026-11-25 12:00:00', 3, '8699525090027', '6035842304', 'AG2409', '270630', 1, 0),
('2026-07-21 09:45:00', 1, '8699536280035', '7150629935', 'AR2411', '280228', 1, 1);
