// Highlights the menu item under the mouse.
function menuOver(item) { item.className = "over"; }
function menuOut(item) { item.className = ""; }
