// WebGL plug-in behind Link.openWindow: opens the url in a new window of the page.
mergeInto(LibraryManager.library, {
  openWindow: function (url) {
    window.open(UTF8ToString(url), "_blank");
  }
});
