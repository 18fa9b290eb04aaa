// Part 005 declares enums and their label attributes only: no code of its own runs. Its job, the error codes with
// their French messages, is read through 002's EnumHelper and tested there (Part002Tests, GetDescription).
