-- The SFC database: the units entered at the input station, the special values, and the default
-- test-data table named by [SFCS] Table, with the columns of [List_Columns].
CREATE DATABASE IF NOT EXISTS sfc;
USE sfc;

CREATE TABLE IF NOT EXISTS sfc_input (
  barcode VARCHAR(64) PRIMARY KEY,
  factory VARCHAR(16) NOT NULL,
  product VARCHAR(64) NOT NULL,
  model_no VARCHAR(64) NOT NULL,
  line_code VARCHAR(64) NOT NULL,
  station VARCHAR(64) NOT NULL,
  input_time TIMESTAMP NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS sfc_special_value (
  name VARCHAR(64) NOT NULL,
  value VARCHAR(64) NOT NULL,
  result VARCHAR(255) NOT NULL,
  PRIMARY KEY (name, value)
);

CREATE TABLE IF NOT EXISTS test_result (
  id INT AUTO_INCREMENT PRIMARY KEY,
  factory VARCHAR(16),
  product VARCHAR(64),
  model_no VARCHAR(64),
  line_code VARCHAR(64),
  station VARCHAR(64),
  machine_no VARCHAR(64),
  version VARCHAR(64),
  BARCODE VARCHAR(64),
  RESULT VARCHAR(16),
  ERROR_CODE VARCHAR(16),
  TEST_TIME VARCHAR(32),
  upload_time TIMESTAMP NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE USER IF NOT EXISTS 'sfc'@'localhost' IDENTIFIED BY 'sfc';
GRANT ALL ON sfc.* TO 'sfc'@'localhost';
