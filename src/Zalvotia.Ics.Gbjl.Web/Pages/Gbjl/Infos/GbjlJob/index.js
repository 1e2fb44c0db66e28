(function () {
    var table = document.getElementById('GbjlJobTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlJob/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlJob/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-job/all-list',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            'name',
            'description'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlJobButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
