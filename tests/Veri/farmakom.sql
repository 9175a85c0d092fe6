-- Sample Farmakom source database (FarmakomAktar.cs).
CREATE TABLE License (Name varchar(50), Value nvarchar(200));
CREATE TABLE HASTA (HASTANO int PRIMARY KEY, HASTAADI nvarchar(50), HASTASOY nvarchar(50), KIMLIKNO varchar(11), EVTEL varchar(20), ISTEL varchar(20), KURUMSICIL varchar(20), ADRES1 nvarchar(200), BORC decimal(18,2), ALACAK decimal(18,2));
CREATE TABLE Kurum (KURUMADI nvarchar(100), ITSGLNNO varchar(13), ECZANEKODU varchar(20), DEPOKULLANICI varchar(50), DEPOSIFRE varchar(50), KARTTIP char(1));
CREATE TABLE DOKTOR (DOKTORADI nvarchar(100), TESCIL varchar(20), DIPLOMANO varchar(20), ADRES1 nvarchar(100), ADRES2 nvarchar(100), ADRES3 nvarchar(100));
CREATE TABLE ItsData (ITSBARKOD varchar(13), ITSSIRA varchar(20), ITSSKT varchar(6), ITSPARTI varchar(20), ILACSIRA int, ISLEMTIPI char(1), Provizyon varchar(20));
CREATE TABLE ILAC (ILACSIRA int PRIMARY KEY, ILACKODU varchar(13), MIKTARI int, FIYATI decimal(18,2));
CREATE TABLE EmanetIlac (HASTANO int, ITSBarkod varchar(13), ITSSIRA varchar(20), ITSSKT varchar(6), ITSPARTI varchar(20), TARIH datetime, durum int);
INSERT INTO License VALUES
('EczaneAdi', 'ÇINAR ECZANESİ'),
('EczaciAdi', 'Hasan Hüseyin Yücel'),
('KimlikNo', '70000000784'),
('VergiNo', '1234509876'),
('VergiDaire', 'Konak'),
('Adres', 'Kıbrıs Şehitleri Cad. 101 Alsancak'),
('Ilce', 'Konak'),
('Telefon', '2324637788'),
('CepTelefon', '5327778899'),
('EPosta', 'cinar@eczane.example'),
('GLNNO', '8680001234581'),
('ITSUser', '8680001234581'),
('ITSPass', 'its7788'),
('OdaSicil', '3577'),
('PostaKodu', '35220'),
('LicenseExpirationDate', '2027-06-30');
INSERT INTO HASTA VALUES
(1, 'AHMET', 'YILMAZ', '10000000146', '0232 555 12 34', NULL, '0532 123 45 67', 'Alsancak Mah. 1453 Sok. 4', 320.75, 120.75),
(2, 'FATMA', 'KAYA', '20000000208', NULL, '(0232) 444 00 11', '0542 987 65 43', 'Bornova Cad. 12', 80.00, 80.00),
(3, 'MEHMET', 'DEMİR', '30000000364', NULL, NULL, '+90 555 222 33 44', 'Karşıyaka 3', 0, 0),
(4, '', NULL, NULL, NULL, NULL, NULL, NULL, 0, 0);
INSERT INTO Kurum VALUES
('SELÇUK ECZA DEPOSU', '8680001000011', '120045', 'cinar01', 'f4t2026', 'D'),
('HEDEF ALLİANCE', '8680001000028', '3344', 'hdf3344', 'h3def', 'D'),
('Güneş Eczanesi', '8680009876543', NULL, NULL, NULL, 'E'),
('Şifa Eczanesi', '8680009876550', NULL, NULL, NULL, 'E'),
('SGK İZMİR', NULL, NULL, NULL, NULL, 'K');
INSERT INTO DOKTOR VALUES
('Ayşe Demir', '56781', '104523', 'Tepecik EAH ', 'Yenişehir ', 'Konak'),
('Can Öztürk', '60233', '118734', NULL, NULL, NULL);
INSERT INTO ItsData VALUES
('8699514010012', '4820395565', '270131', 'PR2405', 1, 'G', ''),
('8699525090027', '6035842292', '270630', 'AG2409', 2, 'G', ''),
('8699514010012', '4820395566', '270131', 'PR2405', 1, 'G', ''),
('8699514010012', '4820395566', '270131', 'PR2405', 1, 'C', '2026111655');
INSERT INTO ILAC VALUES
(1, '8699514010012', 2, 45.90),
(2, '8699525090027', 1, 128.60),
(3, '8699536280035', 4, 62.40),
(4, '8699547300043', 6, 189.90),
(5, '8699558500050', 0, 35.00),
(6, '8699569100068', 1, 14250.75);
INSERT INTO EmanetIlac VALUES
(2, '8699525090027', '6035842303', '270630', 'AG2409', '2026-11-10 11:00:00', 0),
(3, '8699514010012', '4820395567', '270131', 'PR2405', '2026-08-03 15:20:00', 1);
