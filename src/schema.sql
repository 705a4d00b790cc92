CREATE TABLE IF NOT EXISTS Users (UserId serial PRIMARY KEY, UserName text NOT NULL UNIQUE,
    Password text NOT NULL, IsAdmin boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS LoginDetails (LoginDetailsId serial PRIMARY KEY,
    UserId int NOT NULL REFERENCES Users, LoginTime timestamp NOT NULL);
