function showLengthFieldNews(list, id) {
    document.getElementById(id).style.display = list.value == "Summary" ? "block" : "none";
}
function manageCheckboxesNews(id, value) {
    document.getElementById(id).style.display = value == "allNews" ? "none" : "block";
}
function setOnLoadNews(id, value) {
    window.onload = function () { manageCheckboxesNews(id, value); };
}
