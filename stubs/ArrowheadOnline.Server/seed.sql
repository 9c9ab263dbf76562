-- Data of the online server stand-in, loaded into its SQLite database at start.

INSERT INTO Company (companyName, country) VALUES
  ('Aalto Steel Oy', 'FI'),
  ('Acme Precast Ltd', 'GB'),
  ('Baltic Detailing AS', 'EE'),
  ('Bridgewater Engineering Inc', 'US'),
  ('Nordic Frames AB', 'SE'),
  ('Tecton Fabrication GmbH', 'DE'),
  ('Tectonic Builders Pty Ltd', 'AU'),
  ('Urban Concrete SA', 'FR');

INSERT INTO ClientVersion (processorArchitecture, version) VALUES
  ('i386', '2.9.1'),
  ('i386', '2.10.0'),
  ('amd64', '2.9.1'),
  ('amd64', '2.10.0');

-- Registered users and their passwords.
INSERT INTO Account (email, password, firstName, lastName, country) VALUES
  ('anna@example.com', 'anna-secret', 'Anna', 'Example', 'FI'),
  ('ben@example.com', 'ben-secret', 'Ben', 'Example', 'GB');
