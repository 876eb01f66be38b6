-- The Candidate table and the stored procedures that ConnectionClass.TableCom calls (MariaDB).
-- A parameter named like a column hides it, so the columns are written as Candidate.<column>.
CREATE TABLE IF NOT EXISTS Candidate
(
    CandID int AUTO_INCREMENT PRIMARY KEY,
    First_Name varchar(20),
    Last_Name varchar(20)
);

DROP PROCEDURE IF EXISTS CandidateInsert;
DROP PROCEDURE IF EXISTS CandidateUpdate;
DROP PROCEDURE IF EXISTS CandidateDelete;

DELIMITER //
CREATE PROCEDURE CandidateInsert(IN First_Name varchar(20), IN Last_Name varchar(20))
BEGIN
    INSERT INTO Candidate (First_Name, Last_Name) VALUES (First_Name, Last_Name);
END //

CREATE PROCEDURE CandidateUpdate(IN CandID int, IN First_Name varchar(20), IN Last_Name varchar(20))
BEGIN
    UPDATE Candidate SET Candidate.First_Name = First_Name, Candidate.Last_Name = Last_Name
    WHERE Candidate.CandID = CandID;
END //

CREATE PROCEDURE CandidateDelete(IN CandID int)
BEGIN
    DELETE FROM Candidate WHERE Candidate.CandID = CandID;
END //
DELIMITER ;
