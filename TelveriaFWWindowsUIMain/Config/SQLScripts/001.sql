-- TelveriaCal schema. Dates are "s" text (yyyy-MM-ddTHH:mm:ss); enums are their int values.
CREATE TABLE tb_Manufacturer (ID INTEGER PRIMARY KEY, Tag TEXT NOT NULL UNIQUE);
CREATE TABLE tb_Location (ID INTEGER PRIMARY KEY, Tag TEXT NOT NULL UNIQUE);
CREATE TABLE tb_Customer (ID INTEGER PRIMARY KEY, Tag TEXT NOT NULL UNIQUE);

CREATE TABLE tb_Instrument (
    UUTID INTEGER PRIMARY KEY, Identity TEXT, UutTypeID INTEGER, Description TEXT, Model TEXT, SerialNumber TEXT,
    ManufacturerID INTEGER, LocationID INTEGER, CustomerID INTEGER, Remarks TEXT,
    PType INTEGER, CalibrationFrequency INTEGER, FirstCalDate TEXT, LastCalDate TEXT, NextCalDate TEXT, UpdateDateTime TEXT,
    InputItemID INTEGER, InputItemName TEXT, InputAppNumber INTEGER, InputUnitName TEXT, InputMinNativeString TEXT, InputMaxNativeString TEXT, InputDataBits INTEGER, InputDecimals INTEGER,
    OutputItemID INTEGER, OutputItemName TEXT, OutputAppNumber INTEGER, OutputUnitName TEXT, OutputMinNativeString TEXT, OutputMaxNativeString TEXT, OutputDataBits INTEGER, OutputDecimals INTEGER,
    ToleranceNativeValue TEXT, ReadErrorValue TEXT, FSPercent TEXT, ResolutionNativeString TEXT, SetPointNativeString TEXT, NumberDecimalSeparator TEXT);

CREATE TABLE tb_CalibrationTask (TaskID INTEGER PRIMARY KEY, TaskName TEXT, TaskContent TEXT, UUTID INTEGER, UpdateDateTime TEXT);

CREATE TABLE tb_DownloadSchedule (DownloadScheduleID INTEGER PRIMARY KEY AUTOINCREMENT, ListID INTEGER, TaskID INTEGER);

CREATE TABLE tb_CalibrationData (
    TaskID INTEGER PRIMARY KEY, UUTID INTEGER, DataContent TEXT, NewDataStruct BLOB, ReferenceSN TEXT, ReferenceVersion TEXT,
    CalDateAsFound TEXT, CalDateAsLeft TEXT, UpdateDateTime TEXT);

CREATE TABLE tb_Reference (
    ReferenceID INTEGER PRIMARY KEY, SerialNumber TEXT, Model TEXT, Manufacturer TEXT, CertificateSN TEXT, Accuracy TEXT,
    Expires TEXT, Operator TEXT, Remarks TEXT, ReferenceVersion TEXT, UpdateDateTime TEXT);

CREATE TABLE tb_TemperatureUnit (ID INTEGER PRIMARY KEY, Tag TEXT NOT NULL);
INSERT INTO tb_TemperatureUnit (ID, Tag) VALUES (0, '℃'), (1, 'K'), (2, '℉');

CREATE TABLE tb_Item (
    ItemID INTEGER PRIMARY KEY, UUTType INTEGER, ItemName TEXT, AppNumber INTEGER, RangeMinimumNativeString TEXT,
    RangeMaximumNativeString TEXT, RangeUnit TEXT, UnitIndex INTEGER, NumberDecimalSeparator TEXT);

CREATE TABLE tb_CertNumber (ID INTEGER PRIMARY KEY, Prefix TEXT, Postfix TEXT, NextCertificateNo INTEGER, CertLength INTEGER);
INSERT INTO tb_CertNumber (ID, Prefix, Postfix, NextCertificateNo, CertLength) VALUES (1, '', '', 1, 6);
