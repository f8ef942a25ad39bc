create table carinfo (CarNo nvarchar(20), CardNo nvarchar(20));
create table LogTable (Operator nvarchar(50), LogEvent nvarchar(500));
