-- PhoenixPics database, in SQLite's dialect for the Jet stand-in in stubs/.
-- Make it with: sqlite3 PhoenixPics.mdb < PhoenixPics.sql
CREATE TABLE patient (
	id_patient INTEGER PRIMARY KEY AUTOINCREMENT,
	nom TEXT NOT NULL,
	prenom TEXT NOT NULL
);

CREATE TABLE photo (
	id_photo INTEGER PRIMARY KEY AUTOINCREMENT,
	id_patient INTEGER NOT NULL REFERENCES patient (id_patient),
	BinPic BLOB,
	thumb BLOB,
	Remarques TEXT
);

-- The saved queries, as an .mdb holds them; their parameters are bound by position.
CREATE TABLE saved_query (
	name TEXT PRIMARY KEY,
	sql TEXT NOT NULL
);

INSERT INTO saved_query (name, sql) VALUES
	('INSERT_Photo', 'INSERT INTO photo (id_patient, BinPic, thumb, Remarques) VALUES (?, ?, ?, ?)');

INSERT INTO patient (nom, prenom) VALUES
	('Martin', 'Pierre'),
	('Dupont', 'Marie'),
	('Bernard', 'Claire');
