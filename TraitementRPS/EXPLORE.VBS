' EXPLORE.VBS : ouvre le repertoire de travail de PIVOINE dans l'explorateur Windows
Set oShell = CreateObject("WScript.Shell")
sRep = oShell.ExpandEnvironmentStrings("%APPDATA%") & "\Quatevia\Pivoine\"
oShell.Run "explorer.exe """ & sRep & """", 1, False
