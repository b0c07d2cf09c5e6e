-- Sample payroll database for the example and the tests: a SQLite file in place of the Access file.
CREATE TABLE AltInnSkattekort (Firmanavn TEXT, Organisasjonsnummer TEXT, Mobiltelefon TEXT, Kontaktperson TEXT, EpostKontaktperson TEXT);
INSERT INTO AltInnSkattekort VALUES ('Fjordbakeriet AS', '910123456', '91234567', 'Kari Nordmann', 'kari@fjordbakeriet.no');
CREATE TABLE AltinnLogToppgave1 (Ansatt TEXT);
INSERT INTO AltinnLogToppgave1 VALUES ('01017012345');
INSERT INTO AltinnLogToppgave1 VALUES ('02028054321');
INSERT INTO AltinnLogToppgave1 VALUES ('03039067890');
