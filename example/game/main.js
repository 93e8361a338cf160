document.title = "Game";
