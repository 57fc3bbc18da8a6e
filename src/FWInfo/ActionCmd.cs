// Imported by FileParsing.cs; no type lives here.
namespace ActionCmd { }
