-- Sample Eczanem source database (EczanemAktar.cs, Sorgu.cs). Dates fall in Oct-Nov 2026.
CREATE TABLE its (ecz_kodu varchar(13), user_name varchar(50), password varchar(50));
CREATE TABLE eczane (eczane_adi nvarchar(100), eczaci_adi nvarchar(100), tc_kimlik varchar(11), sgk_kul varchar(50), sgk_sifre1 varchar(50), adres_1 nvarchar(100), adres_2 nvarchar(100), ilce nvarchar(50), sehir nvarchar(50), telefon_1 varchar(20), telefon_2 varchar(20), cep_tel varchar(20), faks varchar(20), sicil_no varchar(20), vergi_Daire nvarchar(50), vergi_no varchar(20));
CREATE TABLE hasta (id int PRIMARY KEY, tc_kimlik_no varchar(11), hasta_adi nvarchar(50), hasta_soyadi nvarchar(50), hasta_adi_soyadi nvarchar(100), adres_1 nvarchar(100), adres_2 nvarchar(100), ev_tel varchar(20), is_tel varchar(20), cep_tel_1 varchar(20), dogum_tarihi datetime, grup_id int);
CREATE TABLE hareket (cari_id int, cari_turu char(1), islem_turu nvarchar(50), borc decimal(18,2), alacak decimal(18,2));
CREATE TABLE doktor (id int PRIMARY KEY, doktor_adi nvarchar(50), doktor_soyadi nvarchar(50), doktor_adi_soyadi nvarchar(100), diploma_no varchar(20), tescil_no varchar(20));
CREATE TABLE satis (satis_sira int PRIMARY KEY, doktor_id int, hasta_id int, satis_tarihi datetime, satis_turu varchar(2), silindi bit, toplam_tutar decimal(18,2), iskonto decimal(18,2), net_tutar decimal(18,2));
CREATE TABLE satis_detay (satis_sira int, urun_id int, satis_miktar int, satis_fiyati decimal(18,2), kamu_fiyati decimal(18,2), kamu_tutari decimal(18,2), satis_tutari decimal(18,2), ilac_fark decimal(18,2), ilac_bitim_tarihi datetime, dozaj_1 int, dozaj_2 int, dozaj_3 decimal(18,2), RaporKodu varchar(20), ilac int);
CREATE TABLE urun (id int PRIMARY KEY, urun_adi nvarchar(150), fiyati decimal(18,2), stok_miktar int);
CREATE TABLE urun_barkod (urun_id int, barkod varchar(13));
CREATE TABLE recete (satis_sira int PRIMARY KEY, recete_tarihi datetime, hasta_id int, doktor_id int, kayit_tarihi datetime, alinis_tarihi datetime, protokol_no varchar(20), islem_no varchar(20), EReceteNo varchar(20), onceki_toplam decimal(18,2), toplam_1 decimal(18,2), toplam_2 decimal(18,2), toplam_5 decimal(18,2), hastanin_borcu decimal(18,2), ilac_fark decimal(18,2), kamu_indirimi decimal(18,2), kdv_1 decimal(18,2), kdv_2 decimal(18,2), hkp_1 decimal(18,2), ReceteKP decimal(18,2), silindi bit, its_text nvarchar(max));
CREATE TABLE cari (id int PRIMARY KEY, tipi varchar(10), kurum_adi nvarchar(100), gln varchar(13), fatura_kullanici varchar(50), fatura_sifre varchar(50), etickod varchar(50), etickul varchar(50), eticsif varchar(50), telefon_1 varchar(20), telefon_2 varchar(20), cep_tel_1 varchar(20), cep_tel_2 varchar(20), adres_1 nvarchar(100), adres_2 nvarchar(100), sehir nvarchar(50), ilce nvarchar(50), e_mail varchar(100), vergi_dairesi nvarchar(50), vergi_no varchar(20), ilgili nvarchar(100));
CREATE TABLE alis_fatura (alis_sira int PRIMARY KEY, fatura_tarihi datetime, fatura_no varchar(30), kurum_id int, iskonto_tutari decimal(18,2), perakende_fiyat_d decimal(18,2), kdv_tutari decimal(18,2), kurum_iskonto decimal(18,2), mal_fazlasi_iskonto decimal(18,2), fatura_tutari decimal(18,2));
CREATE TABLE alis (alis_sira int, urun_id int, alis_miktar int, mal_fazlasi int, satis_fiyati decimal(18,2), iskonto_yuzde_1 decimal(18,2), iskonto_yuzde_2 decimal(18,2), iskonto_yuzde_3 decimal(18,2), alis_kdv int);
CREATE TABLE its_har (alis_sira int, satis_sira int, urun_id int, gtin varchar(14), sira_no varchar(20), parti_no varchar(20), miad varchar(10));
INSERT INTO its VALUES
('8680001234567', '8680001234567', 'its2026');
INSERT INTO eczane VALUES
('YILDIZ ECZANESİ', 'Ayşe Yıldız', '12345678950', '34120045', 'sgk2026', 'Atatürk Cad. No:12', 'Merkez Mah.', 'Kadıköy', 'İstanbul', '0216 345 67 89', '', '0532 111 22 33', '0216 345 67 90', '4512', 'Kadıköy', '9876543210');
INSERT INTO hasta VALUES
(1, '10000000146', 'AHMET', 'YILMAZ', 'AHMET YILMAZ', 'Bağdat Cad. 45/3', 'Kadıköy', '0216 555 12 34', '', '0532 123 45 67', '1958-04-12', 0),
(2, '20000000208', 'FATMA', 'KAYA', 'FATMA KAYA', 'Moda Sok. 7', '', '', '0216 444 00 11', '0542 987 65 43', '1971-09-30', 0),
(3, '30000000364', 'MEHMET', 'DEMİR', 'MEHMET DEMİR', 'Fenerbahçe Mah. 3', '', '', '', '0555 222 33 44', '1985-01-05', 0);
INSERT INTO hareket VALUES
(1, 'H', 'Veresiye Satış', 150.50, 0),
(1, 'H', 'Tahsilat', 0, 50.00),
(2, 'H', 'Emanet Satış', 40.00, 0),
(11, 'D', 'Alış Faturası', 500.00, 0);
INSERT INTO doktor VALUES
(1, 'Zehra', 'Aydın', 'Zehra Aydın', '104523', '56781'),
(2, 'Can', 'Öztürk', 'Can Öztürk', '118734', '60233'),
(3, 'Emre', 'Şahin', 'Emre Şahin', '99812', '41002');
INSERT INTO urun VALUES
(101, 'PAROL 500 MG 20 TABLET', 45.90, 5),
(102, 'AUGMENTIN BID 1000 MG 14 FILM TABLET', 128.60, 3),
(103, 'ARVELES 25 MG 20 FILM TABLET', 62.40, 0),
(104, 'BEPANTHOL BAKIM KREMİ 30 G', 189.90, 6);
INSERT INTO urun_barkod VALUES
(101, '8699514010012'),
(102, '8699525090027'),
(103, '8699536280035'),
(104, '8699547300043');
INSERT INTO satis VALUES
(1, 1, 1, '2026-11-02 09:30:00', 'R', 0, 174.50, 0, 8.00),
(2, 2, 2, '2026-11-16 14:10:00', 'R', 0, 128.60, 0, 5.00),
(3, NULL, 1, '2026-11-05 10:15:00', 'PN', 0, 91.80, 0, 91.80),
(4, NULL, NULL, '2026-11-20 16:40:00', 'PB', 0, 189.90, 9.90, 180.00),
(5, NULL, 2, '2026-11-10 11:00:00', 'E', 0, 45.90, 0, 45.90),
(6, NULL, 3, '2026-11-25 12:00:00', 'E', 0, 124.80, 0, 124.80),
(7, NULL, 1, '2026-11-06 09:00:00', 'PN', 1, 189.90, 0, 189.90);
INSERT INTO satis_detay VALUES
(1, 101, 1, 45.90, 40.00, 40.00, 45.90, 5.90, '2026-11-12', 1, 3, 1.00, '', NULL),
(1, 102, 1, 128.60, 110.80, 110.80, 128.60, 0, '2026-11-09', 1, 2, 1.00, '', NULL),
(2, 102, 1, 128.60, 110.80, 110.80, 128.60, 0, '2026-11-23', 1, 2, 1.00, '04.05', NULL),
(3, 101, 2, 45.90, 0, 0, 91.80, 0, NULL, NULL, NULL, NULL, NULL, NULL),
(4, 104, 1, 189.90, 0, 0, 180.00, 0, NULL, NULL, NULL, NULL, NULL, NULL),
(5, 101, 1, 45.90, 0, 0, 45.90, 0, NULL, NULL, NULL, NULL, NULL, 0),
(6, 103, 2, 62.40, 0, 0, 124.80, 0, NULL, NULL, NULL, NULL, NULL, 0),
(6, 104, 1, 189.90, 0, 0, 189.90, 0, NULL, NULL, NULL, NULL, NULL, 1),
(7, 104, 1, 189.90, 0, 0, 189.90, 0, NULL, NULL, NULL, NULL, NULL, NULL);
INSERT INTO recete VALUES
(1, '2026-11-02', 1, 1, '2026-11-02 09:30:00', '2026-11-02 09:25:00', '2026110245', '9F2K7L1', '3KD8T2A', 174.50, 150.80, 3.77, 139.03, 8.00, 5.90, 12.20, 15.86, 0, 3.00, 5.00, 0, '01086995140100122148203955611727013110PR2405
01086995250900272160358422901727063010AG2409'),
(2, '2026-11-16', 2, 2, '2026-11-16 14:10:00', '2026-11-16 14:05:00', '2026111688', '9F3M2P8', '3KF1R9C', 128.60, 110.80, 2.77, 103.03, 5.00, 0, 17.80, 10.07, 0, 0, 5.00, 0, '01086995250900272160358423011727063010AG2409');
INSERT INTO cari VALUES
(11, 'DEPO', 'SELÇUK ECZA DEPOSU KADIKÖY ŞUBESİ', '8680001000011', 'yildiz01', 'f4t2026', '120045', 'yildiz', 'e7ic2026', '0216 400 00 00', NULL, NULL, NULL, 'Kozyatağı', NULL, 'İstanbul', 'Kadıköy', 'kadikoy@selcukecza.example', 'Erenköy', '7430012345', 'Murat Koç'),
(12, 'DEPO', 'HEDEF ALLİANCE', '8680001000028', 'hdf3344', 'h3def', '3344', NULL, NULL, '0216 500 00 00', NULL, NULL, NULL, 'Ümraniye', NULL, 'İstanbul', 'Ümraniye', NULL, 'Ümraniye', '4650098765', 'Selin Er'),
(13, 'DEPO', 'SELÇUK ECZA (ESKİ KART)', '8680001000011', 'yildiz01', 'f4t2026', '120045', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'İstanbul', 'Kadıköy', NULL, NULL, NULL, 'Murat Koç'),
(21, 'ECZANE', 'GÜNEŞ ECZANESİ', '8680009876543', NULL, NULL, NULL, NULL, NULL, '0216 333 44 55', NULL, '0533 444 55 66', NULL, 'Söğütlüçeşme Cad. 8', NULL, 'İstanbul', 'Kadıköy', 'gunes@eczane.example', 'Kadıköy', '1112223334', 'Zeynep Arslan'),
(22, 'ECZANE', 'ŞİFA ECZANESİ', '8680009876550', NULL, NULL, NULL, NULL, NULL, '0216 222 11 00', '0216 222 11 01', NULL, NULL, 'Bahariye Cad. 21', 'Kat 1', 'İstanbul', 'Kadıköy', NULL, 'Kadıköy', '5556667778', 'Ali Rıza Çelik');
INSERT INTO alis_fatura VALUES
(501, '2026-10-28', 'SEL2026000123', 11, 22.04, 220.40, 17.24, 0, 0, 189.61),
(502, '2026-11-12', 'HDF2026004567', 12, 113.94, 1139.40, 205.09, 0, 0, 1230.55);
INSERT INTO alis VALUES
(501, 101, 2, 0, 45.90, 10.00, 0, 0, 10),
(501, 102, 1, 0, 128.60, 10.00, 0, 0, 10),
(502, 104, 5, 1, 189.90, 0, 10.00, 0, 20);
INSERT INTO its_har VALUES
(501, NULL, 101, '08699514010012', '4820395561', 'PR2405', '31.01.2027'),
(501, NULL, 101, '08699514010012', '4820395562', 'PR2405', '31.01.2027'),
(501, NULL, 102, '08699525090027', '6035842290', 'AG2409', '30.06.2027'),
(NULL, 5, 101, '08699514010012', '4820395590', 'PR2405', '31.01.2027');
