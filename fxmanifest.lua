fx_version 'cerulean'
game 'gta5'

-- Built by `dotnet publish src -c Release -o dist` against the game's CitizenFX.Core.dll.
client_script 'dist/Client.net.dll'
ui_page 'html/index.html'

files {
	'dist/*.dll',
	'config/config.ini',
	'html/index.html',
	'html/img/*.png'
}
